/*
 * Loops a fade on this object with iTween. After delaytime it fades to nearly transparent, then
 * back to opaque, and repeats indefinitely. Each one-second scale tween's onComplete callback
 * starts the other method.
 */
using UnityEngine;

public class fadetween : MonoBehaviour {
	public float delaytime;

	// Use this for initialization
	void Start () {
Invoke("fadefun1",delaytime);
	}
	
	void fadefun(){
		print("================222");
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha",1,"time",1));
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",0.99,"time",1,"onComplete","fadefun1","onCompleteTarget",this.gameObject));

	}
	void fadefun1(){
		print("kkkkkkkkkkkkkkkkk");
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha",0.01,"time",1));
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",1,"time",1,"onComplete","fadefun","onCompleteTarget",this.gameObject));

	}

}
