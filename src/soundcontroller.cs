/*
 * Plays the game's sound effects through one AudioSource, so each call swaps the clip and cuts off
 * whatever was playing. The static bowBool lets bowpull play only once until bowreleasee resets
 * it, so repeated pull calls during one draw do not restart the sound.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour
{
    public static bool bowBool = true;

    public AudioClip menumiddle;
    public AudioClip levelcompletesound;
    public AudioClip levelfailsound;

    public AudioClip bowpullsound;
    public AudioClip bowreleasesound;

    public AudioClip arrowhitsound;
    public AudioClip bottleblastsound;
    public AudioClip potblast;

    public void levelcompletesoundd()
    {
        audio.clip = levelcompletesound;
        audio.Play();
    }
    public void levelfailsoundd()
    {
        audio.clip = levelfailsound;
        audio.Play();
    }
    public void bowpull()
    {
        // bowBool is static, so this play-once rule is shared by every soundcontroller instance.
        if (bowBool)
        {
            bowBool = false;
            audio.clip = bowpullsound;
            audio.Play();
        }
    }
    public void bowreleasee()
    {
        audio.clip = bowreleasesound;
        audio.Play();
        bowBool = true;
    }

    public void playArrowHitSound()
    {
        audio.clip = arrowhitsound;
        audio.Play();
    }
    public void playBottleBlastSound()
    {
        audio.clip = bottleblastsound;
        audio.Play();
    }
    public void playPotBlastSound()
    {
        audio.clip = potblast;
        audio.Play();
    }
}
