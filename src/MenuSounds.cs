/*
 * Plays menusdloop on this object's audio source two seconds after start. It then restarts the
 * clip every seven seconds.
 */
using UnityEngine;
using System.Collections;

public class MenuSounds : MonoBehaviour {

	public AudioClip menusdloop;

	void Start () {
		StartCoroutine(wait(2f));

	}
	
	void Update () {
	
	}

	IEnumerator wait(float sec){
		yield return new WaitForSeconds (sec);
		sdloop ();
	}

	void sdloop(){
		audio.clip = menusdloop;
		audio.Play ();
		StartCoroutine(wait(7f));
	}



}
