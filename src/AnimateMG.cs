/*
 * Pulses the object's scale. Two seconds after start it grows by 0.02 on x and y over 0.1 s, then
 * shrinks back. It waits two seconds and repeats.
 */
using UnityEngine;

public class AnimateMG : MonoBehaviour {

	Vector3 lscale;

	void Start () {		
		Invoke ("startAnimate", 2f);
	}

	void startAnimate(){
		lscale = this.transform.localScale;
		z1 ();
	}

	void z1(){
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", lscale.x + .02f, "y", lscale.y+.02f,"easeType", iTween.EaseType.linear, "time", .1f, "onComplete","z2"));
	}

	void z2(){
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", lscale.x, "y", lscale.y, "time", .1f, "easeType", iTween.EaseType.linear, "onComplete", "Repeat"));
	}

	void Repeat(){
		Invoke ("z1", 2f);
	}

}
