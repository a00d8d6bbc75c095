/*
 * Plays or stops a single background clip on the attached AudioSource.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour
{

    public AudioClip soundbg;

    void Start()
    {

    }

    public void playBGSound()
    {
        audio.clip = soundbg;
        audio.Play();
    }
    public void StopBGSound()
    {
        audio.clip = soundbg;
        audio.Stop();
    }

}
