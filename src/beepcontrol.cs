using UnityEngine;

/// <summary>
/// Plays the last-seconds beep on this object's AudioSource. startBeepSound is called every frame
/// while time runs out, so it only starts the sound when it is not already playing.
/// </summary>
public class beepcontrol : MonoBehaviour {

	public static beepcontrol obj;
	bool beeping;

	void Start () {
		obj = this;
	}

	public void startBeepSound(){
		if(!beeping){
			beeping = true;
			audio.Play ();
		}
	}

	public void stopBeepSound(){
		beeping = false;
		audio.Stop ();
	}
}
