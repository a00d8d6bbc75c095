/*
 * Shows the bonus-level results panel. Start sizes the dark overlay, the panel and the next button
 * from the screen dimensions, and parks the panel above the screen and the button below it.
 * showPage stops the beep sound, pauses the game, fades the overlay to half alpha and slides the
 * panel and button into view. It also credits the score and fills in the texts. Update turns a tap
 * on the next button into a move to the upgrade scene, with the following level recorded for
 * later.
 */
using UnityEngine;

public class BonusLevelComplete : MonoBehaviour {

	GUITexture bonuslevelbg;
	GUITexture blackbg;
	bool pageenabled;
	public static BonusLevelComplete me;
	GUITexture nextbtn;
	GUIText score_t;
	GUIText total_t,coins_t;
	private bool scoreonce;


	// Use this for initialization
	void Start () 
	{
		// Published as a static instance, so other scripts can call showPage without holding a
		// reference.
		me = this;
		scoreonce = false;
		coins_t = GameObject.Find ("coinsearned_text").guiText;
		coins_t.transform.position = new Vector3 (0.55f, 0.56f, 3f);
		// Font size follows the screen height and rounds up. At 1080 pixels, 1080 × 0.03 = 32.4
		// becomes 33.
		coins_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);

		score_t = GameObject.Find ("score_text").guiText;
		score_t.transform.position=new Vector3(0.55f,0.48f,3f);
		score_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);

		total_t=GameObject.Find("totalscore_text").guiText;
		total_t.transform.position=new Vector3(0.55f,0.39f,3f);
		total_t.fontSize=Mathf.CeilToInt(Screen.height*0.03f);

		blackbg = transform.FindChild ("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		blackbg.transform.position = new Vector3 (0, 0, 1.0f);


		bonuslevelbg = transform.FindChild ("bonus_lc_bg").guiTexture;
		bonuslevelbg.pixelInset = new Rect (0, 0, Screen.width * 0.6f , Screen.height*0.8f);
		// A viewport y of 2.09 puts the panel above the visible screen. showPage slides it down to
		// 0.09.
		bonuslevelbg.transform.position = new Vector3 (0.20f, 2.09f, 2.0f);

		nextbtn = transform.FindChild ("bonus_nextbtn").guiTexture;
		nextbtn.pixelInset = new Rect (0, 0, Screen.width * 0.2f, Screen.width * 0.08f);
		// A y of -1.09 keeps the button below the screen until showPage moves it up, so its
		// rectangle can't contain a tap before then.
		nextbtn.transform.position = new Vector3 (0.39f, -1.09f, 3f);


	}

	public void showPage(){

		beepcontrol.obj.stopBeepSound ();
		GameController.gamePaused = true;
		iTween.FadeTo (blackbg.gameObject, iTween.Hash ("alpha", 0.5f, "time", 1));
		iTween.MoveTo (bonuslevelbg.gameObject, iTween.Hash ("y", 0.09f, "time", 1));
		iTween.MoveTo (nextbtn.gameObject, iTween.Hash ("y", 0.09f, "time", 1));
		pageenabled = true;

		// The score is added to both the running total and the spendable money, and both are
		// saved, on the first call only. Calling showPage again doesn't credit it twice.
		if(!scoreonce){
			GameController.totalscore += GameController.score;
			GameController.moneyavailable += GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce = true;
		}
		
		score_t.text = GameController.score.ToString();
		total_t.text =	GameController.totalscore.ToString();
		coins_t.text = GameController.coinsearned.ToString();

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) {

			if(nextbtn.GetScreenRect().Contains(Input.mousePosition)){
				// A tap is ignored while the ad web view is showing.
				if(!BribeviaAdsManager.Instance.showWebView){
					Application.LoadLevel("upgrade");
					// GameController fields are static, so this next-level value survives the
					// scene change.
					GameController.leveltoload = GameController.currentLevel + 1;
				}
			}
		}
	}
}
