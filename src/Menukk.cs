/*
 * Runs the main menu's intro animation and a repeating highlight. Start first uses zero-time
 * tweens to snap the titles to x 10, drop buttons to y -5, and hide the play button and 3D title.
 * Delayed tweens then bring them back in sequence, settling between 0.5 and 2.8 s, and an ad is
 * requested at 2 s. The more-games button gets a punch at 2 s, and punchfun queues the same punch
 * each time one ends, so it pulses every three seconds.
 */
using UnityEngine;

public class Menukk : MonoBehaviour {

	public GameObject blackimg;
	public GameObject title;
	public GameObject title3d;
	public GameObject playbtn;
	public GameObject storebtn;
	public GameObject moregamesbtn;
	public GameObject settingsbtn;
	public GameObject acivbtn;
	public GameObject leadbtn;
	public GameObject adfreebtn;

	public static Menukk me;



	// Use this for initialization
	void Start () {
		// A static instance, so other scripts can reach the menu.
		me = this;
		iTween.FadeTo(blackimg,iTween.Hash("alpha",0,"time",0.3));

		iTween.MoveTo(title,iTween.Hash("x",10,"time",0));
		iTween.MoveTo(title3d,iTween.Hash("x",10,"time",0));
		iTween.MoveTo(settingsbtn,iTween.Hash("y",-5,"time",0));
		iTween.MoveTo(moregamesbtn,iTween.Hash("y",-5,"time",0));
		iTween.MoveTo(storebtn,iTween.Hash("y",-5,"time",0));
		iTween.MoveTo(leadbtn,iTween.Hash("y",-5,"time",0));
		iTween.MoveTo(acivbtn,iTween.Hash("y",-5,"time",0f));
		iTween.FadeTo(playbtn,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(title3d,iTween.Hash("alpha",0,"time",0));


		// The 3D title jumps into place at 1.05 s while it is still invisible, then fades in over
		// 0.3 s.
		iTween.MoveTo(title3d,iTween.Hash("x",2.85,"time",0,"delay",1.05));      
		iTween.MoveTo(title,iTween.Hash("x",0,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
        iTween.FadeTo(title3d,iTween.Hash("alpha",1,"time",0.3,"delay",1.05));

		iTween.MoveTo(playbtn,iTween.Hash("x",0,"time",0.2,"delay",1.6f));
		iTween.FadeTo(playbtn,iTween.Hash("alpha",1,"time",1,"delay",1.8));
		 
		// The lower row moves to y -2.35 with starts staggered 0.2 s apart. The leaderboard and
		// achievement buttons move together to y -2.75.
		iTween.MoveTo(settingsbtn,iTween.Hash("y",-2.35,"time",0.9f,"easeType","easeOutBack","delay",1f));       
        iTween.MoveTo(moregamesbtn,iTween.Hash("y",-2.35,"time",0.9f,"easeType","easeOutBack","delay",1.2f));
		iTween.MoveTo(storebtn,iTween.Hash("y",-2.35,"time",0.9f,"easeType","easeOutBack","delay",1.4f));
		
		iTween.MoveTo(leadbtn,iTween.Hash("y",-2.75,"time",0.9f,"easeType","easeOutBack","delay",1.6f));       
		iTween.MoveTo(acivbtn,iTween.Hash("y",-2.75,"time",0.9f,"easeType","easeOutBack","delay",1.6f));
		
		// onCompleteTarget sends the callback to this menu object, because the tween itself runs
		// on the button.
		iTween.PunchScale(moregamesbtn,iTween.Hash("x",0.5, "y",0.5,"time",1,"delay",2,"onComplete","punchfun","onCompleteTarget",gameObject));
		
		Invoke ("delayrunaction", 2f);
	}

	void delayrunaction(){
		BribeviaAdsManager.Instance.ShowAd (GameState.MENU);
	}
	
	void punchfun(){
		iTween.PunchScale(moregamesbtn,iTween.Hash("x",0.5, "y",0.5,"time",1,"delay",2,"onComplete","punchfun","onCompleteTarget",gameObject));
	}

	
	// Update is called once per frame
	void Update () {
	    
		
	}
}
