/*
 * Runs the level-complete screen. Start places every label and button outside the visible area.
 * showPage, reached from elsewhere through the static me reference, slides them in with staggered
 * iTween moves. It also banks the level's score once, raises the saved unlock count and schedules
 * an ad and an achievement check. Update handles taps only after showPage has set pageenabled, and
 * scores and progress move between GameController statics and the PlayerPrefs keys archeryscore,
 * archerymoney and archerylocks.
 */
using System;
using UnityEngine;

public class levelcompleteScript : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so showPage cannot be reached through this reference until this object's
	/// Start has run.
	/// </summary>
	public static levelcompleteScript me;
	GUITexture background;
	GUITexture blackbg;
	GUITexture next_btn;
	GUITexture fbinvite;
	GUITexture home_btn;
	GUITexture moregames_btn;
	GUITexture store_btn;
	/// <summary>
	/// Stays false until showPage runs; Update ignores every tap while it is false, so buttons
	/// still parked off screen cannot fire.
	/// </summary>
	bool pageenabled;
	
	GUIText score_t;
	GUIText bonus_t;
	GUIText total_t;
	GUIText time_t;
	GUIText coins_t;
	/// <summary>
	/// Guards the score banking in showPage, so a second call on the same instance does not add the
	/// level's score again.
	/// </summary>
	bool scoreonce;
	
	GUITexture achievements;
	GUITexture leaderboards;
	
	void Start ()
	{
		me = this;		
		scoreonce = false;
				
		// Positions are viewport fractions, so a y below 0 (here -1.555) keeps the label under the
		// bottom edge until showPage moves it. Font size is 3% of screen height rounded up: at 720
		// pixels high, 21.6 becomes 22.
		score_t = GameObject.Find ("score_text").guiText;
		score_t.transform.position = new Vector3 (0.55f, -1.555f, 3);
		score_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);		
		
		bonus_t = GameObject.Find ("bonusscore_text").guiText;
		bonus_t.transform.position = new Vector3 (0.55f, -1.51f, 3);
		bonus_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);		
		
		total_t = GameObject.Find ("totalscore_text").guiText;
		total_t.transform.position = new Vector3 (0.55f, -1.46f, 3);
		total_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);	
		
		time_t = GameObject.Find ("timeplayer_text").guiText;
		time_t.transform.position = new Vector3 (0.55f, -1.645f, 3);
		time_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);	
		
		coins_t = GameObject.Find ("coinsearned_text").guiText;
		coins_t.transform.position = new Vector3 (0.55f, -1.6f, 3);
		coins_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);	
						
		// Button sizes scale from Screen.width only, so each keeps its shape on any resolution.
		// The z values order drawing, with buttons at 2 in front of the panel at 1.2 and the dim
		// layer at 1.
		next_btn = GameObject.Find ("nextbtn_texture").guiTexture;
		next_btn.pixelInset = new Rect (0, 0, Screen.width * 0.22f, Screen.width * 0.05f);
		next_btn.transform.position = new Vector3 (0.41f, -1.22f, 2f);
		
		fbinvite = GameObject.Find ("fbinvite").guiTexture;
		fbinvite.pixelInset = new Rect (0, 0, Screen.width * 0.2f, Screen.width * 0.05f);
		fbinvite.transform.position = new Vector3 (0.42f, -1.31f, 2f);
		
		home_btn = transform.FindChild ("home_btn").guiTexture;
		home_btn.pixelInset = new Rect (0, 0, Screen.width * 0.085f, Screen.width * .085f);
		home_btn.transform.position = new Vector3 (0.34f, -1.1f, 2f);
		
		moregames_btn = GameObject.Find ("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect (0, 0, Screen.width * 0.08f, Screen.width * 0.08f);
		moregames_btn.transform.position = new Vector3 (0.48f, -1.1f, 2f);
		
		store_btn = GameObject.Find ("store_btn").guiTexture;
		store_btn.pixelInset = new Rect (0, 0, Screen.width * 0.08f, Screen.width * 0.08f);
		store_btn.transform.position = new Vector3 (0.62f, -1.1f, 2f);
				
		blackbg = GameObject.Find ("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);				
		blackbg.transform.position = new Vector3 (0f, 0f, 1f);
		
		background = GameObject.Find ("lc_main").guiTexture;
		background.pixelInset = new Rect (0, 0, Screen.width * 0.7f, Screen.height * 0.99f);		
		// The panel starts at y 1.5, above the top edge, and showPage drops it to 0.03.
		background.transform.position  = new Vector3 (0.17f, 1.5f, 1.2f);
		
		achievements = GameObject.Find ("achive").guiTexture;
		achievements.pixelInset = new Rect (0, 0, Screen.width * 0.06f, Screen.width * 0.06f);
		achievements.transform.position = new Vector3 (0.63f, -1.33f, 2f);
		
		// The leaderboard button is optional; without a leader object, leaderboards stays null and
		// is skipped here and in showPage.
		GameObject leader = GameObject.Find ("leader");
		if (leader != null) {
			leaderboards = leader.guiTexture;
			leaderboards.pixelInset = new Rect (0, 0, Screen.width * 0.06f, Screen.width * 0.06f);
			leaderboards.transform.position = new Vector3 (0.36f, -1.19f, 2f);
		}
	}
	
	public void showPage ()
	{
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused = true;
		
		// The dim layer and panel are looked up and reset again, so each showing starts from the
		// full-screen, off-screen layout even if they moved after Start.
		blackbg = GameObject.Find ("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);				
		blackbg.transform.position = new Vector3 (0f, 0f, 1f);
		
		// Fades the full-screen black layer to half opacity over one second, dimming the finished
		// level behind the panel.
		iTween.FadeTo (blackbg.gameObject, iTween.Hash ("alpha", 0.5f, "time", 1));
		
		background = GameObject.Find ("lc_main").guiTexture;
		background.pixelInset = new Rect (0, 0, Screen.width * 0.7f, Screen.height * 0.99f);		
		background.transform.position  = new Vector3 (0.17f, 1.5f, 1.2f);
		
		iTween.MoveTo (background.gameObject, iTween.Hash ("y", 0.03f, "time", 1));
		
		// The next button slides in only below level 25; at level 25 it stays off screen, where a
		// tap cannot land inside its rect.
		if (GameController.currentLevel < 25)
			iTween.MoveTo (next_btn.gameObject, iTween.Hash ("y", 0.22f, "time", 0.8, "delay", 0.5f, "easeType", "easeOutBack"));
			
		// Delays step from 0.5 s up to 2.1 s, so the buttons and then the labels arrive one after
		// another instead of all at once.
		fbinvite = GameObject.Find ("fbinvite").guiTexture;
		iTween.MoveTo (fbinvite.gameObject, iTween.Hash ("y", 0.32f, "time", 0.8, "delay", 0.8f, "easeType", "easeOutBack"));
		
		home_btn = transform.FindChild ("home_btn").guiTexture;
		iTween.MoveTo (home_btn.gameObject, iTween.Hash ("y", 0.05f, "time", 0.8f, "delay", 1f, "easeType", "easeOutBack"));
		iTween.MoveTo (moregames_btn.gameObject, iTween.Hash ("y", 0.05f, "time", 0.8f, "delay", 1.2f, "easeType", "easeOutBack"));
		iTween.MoveTo (store_btn.gameObject, iTween.Hash ("y", 0.05f, "time", 0.8f, "delay", 1.3f, "easeType", "easeOutBack"));		
		
		achievements = GameObject.Find ("achive").guiTexture;
		iTween.MoveTo (achievements.gameObject, iTween.Hash ("y", 0.33f, "time", 0.8f, "delay", 1.5f, "easeType", "easeOutBack"));
		
		GameObject leader = GameObject.Find ("leader");
		if (leader != null) {
			leaderboards = leader.guiTexture;			
			iTween.MoveTo (leaderboards.gameObject, iTween.Hash ("y", 0.33f, "time", 0.8f, "delay", 1.7f, "easeType", "easeOutBack"));
		}
		
		iTween.MoveTo (time_t.gameObject, iTween.Hash ("y", 0.69f, "time", 0.8f, "delay", 1.7f, "easeType", "easeOutBack"));
		iTween.MoveTo (score_t.gameObject, iTween.Hash ("y", 0.58f, "time", 0.8f, "delay", 1.8f, "easeType", "easeOutBack"));
		iTween.MoveTo (bonus_t.gameObject, iTween.Hash ("y", 0.53f, "time", 0.8f, "delay", 1.9f, "easeType", "easeOutBack"));
		iTween.MoveTo (total_t.gameObject, iTween.Hash ("y", 0.48f, "time", 0.8f, "delay", 2f, "easeType", "easeOutBack"));
		iTween.MoveTo (coins_t.gameObject, iTween.Hash ("y", 0.635f, "time", 0.8f, "delay", 2.1f, "easeType", "easeOutBack"));
		
		pageenabled = true;
		
		// Banks the level once. With score 300, bonus 50 and totalscore 1000, totalscore becomes
		// 1350 and moneyavailable grows by 300, and both are saved right away.
		if (!scoreonce) {				
			GameController.totalscore += GameController.score + GameController.bonusscore;
			GameController.moneyavailable += GameController.score;
			PlayerPrefs.SetInt ("archeryscore", GameController.totalscore);
			PlayerPrefs.SetInt ("archerymoney", GameController.moneyavailable);
			scoreonce = true;
		}
				
		// Splits timer into minutes and seconds with two digits each; a timer of 125 shows 02:05.
		time_t.text = String.Format ("{0:00}:{1:00}", (GameController.timer / 60), (GameController.timer % 60));
		score_t.text = GameController.score.ToString ();
		bonus_t.text = GameController.bonusscore.ToString ();
		total_t.text = GameController.totalscore.ToString ();
		// The coins label repeats score because score is exactly the amount just added to
		// moneyavailable.
		coins_t.text = GameController.score.ToString ();
		
		
		print ("trace currentlevel:" + GameController.currentLevel);
		// Each branch maps the finished level to an unlock count and writes it only if the saved
		// value is at or below that count, so this code never lowers progress. Finishing level 10
		// with 7 saved stores 9; a level with no branch leaves the saved count as it is.
		int unlockedLevels=PlayerPrefs.GetInt("archerylocks");
		
		if (GameController.currentLevel == 1 && unlockedLevels<=2)
		{
		PlayerPrefs.SetInt ("archerylocks", 2);						
		}
		if (GameController.currentLevel == 2 && unlockedLevels<=3)
		{
		PlayerPrefs.SetInt ("archerylocks", 3);						
		}
		if (GameController.currentLevel == 3 && unlockedLevels<=4)
		{
		PlayerPrefs.SetInt ("archerylocks", 4);						
		}
		if (GameController.currentLevel == 5 && unlockedLevels<=5)
		{
		PlayerPrefs.SetInt ("archerylocks", 5);						
		}
		if (GameController.currentLevel == 6 && unlockedLevels<=6)
		{
		PlayerPrefs.SetInt ("archerylocks", 6);						
		}
		if (GameController.currentLevel == 7 && unlockedLevels<=7)
		{
		PlayerPrefs.SetInt ("archerylocks", 7);						
		}
		if (GameController.currentLevel == 9 && unlockedLevels<=8)
		{
		PlayerPrefs.SetInt ("archerylocks", 8);						
		}
		if (GameController.currentLevel == 10 && unlockedLevels<=9)
		{
		PlayerPrefs.SetInt ("archerylocks", 9);						
		}
		if (GameController.currentLevel == 11 && unlockedLevels<=10)
		{
		PlayerPrefs.SetInt ("archerylocks", 10);						
		}
		if (GameController.currentLevel == 13 && unlockedLevels<=11)
		{
		PlayerPrefs.SetInt ("archerylocks", 11);						
		}
		if (GameController.currentLevel == 14 && unlockedLevels<=12)
		{
		PlayerPrefs.SetInt ("archerylocks", 12);						
		}
		if (GameController.currentLevel == 15 && unlockedLevels<=13)
		{
		PlayerPrefs.SetInt ("archerylocks", 13);						
		}
		if (GameController.currentLevel == 17 && unlockedLevels<=14)
		{
		PlayerPrefs.SetInt ("archerylocks", 14);						
		}
		if (GameController.currentLevel == 18 && unlockedLevels<=15)
		{
		PlayerPrefs.SetInt ("archerylocks", 15);						
		}
		if (GameController.currentLevel == 19 && unlockedLevels<=16)
		{
		PlayerPrefs.SetInt ("archerylocks", 16);						
		}
		if (GameController.currentLevel == 20 && unlockedLevels<=17)
		{
		PlayerPrefs.SetInt ("archerylocks", 17);						
		}
		if (GameController.currentLevel == 21 && unlockedLevels<=18)
		{
		PlayerPrefs.SetInt ("archerylocks", 18);						
		}
		if (GameController.currentLevel == 22 && unlockedLevels<=19)
		{
		PlayerPrefs.SetInt ("archerylocks", 19);						
		}	
		if (GameController.currentLevel == 23 && unlockedLevels<=20)
		{
		PlayerPrefs.SetInt ("archerylocks", 20);						
		}	
		if (GameController.currentLevel == 24 && unlockedLevels<=21)
		{
		PlayerPrefs.SetInt ("archerylocks", 21);						
		}	
		if (GameController.currentLevel == 25 && unlockedLevels<=22)
		{
		PlayerPrefs.SetInt ("archerylocks", 22);						
		}

		// Both calls wait 2.3 s, just after the last label starts its slide at 2.1 s, so the ad
		// and the achievement check come once the panel is mostly in place.
		Invoke ("delayrunaction", 2.3f);
		Invoke ("delayAchievements", 2.3f);
		// Submits the updated running total rather than this level's score, so the banking block
		// above has to run first.
		BribeviaAdsManager.Instance.SubmitScore (AdIDs.LeaderBoardID, GameController.totalscore);
	}
	
	void delayAchievements ()
	{
		GSConfig.checkAchievments ();
	}
	
	void delayrunaction ()
	{
		BribeviaAdsManager.Instance.ShowAd (GameState.LEVEL_COMPLETE);
	}

	/// <summary>
	/// Buttons are tested one after another without else-if, so overlapping rects would all fire on
	/// a single tap.
	/// </summary>
	void Update ()
	{
		if (pageenabled)
			if (Input.GetMouseButtonDown (0)) {
				// While the ad web view is open, every button except more games is ignored; the
				// more-games check sits outside this block and still responds.
				if (!BribeviaAdsManager.Instance.showWebView) {
					if (next_btn.GetScreenRect ().Contains (Input.mousePosition)) {
						Application.LoadLevel ("factspage");
						// Unity's LoadLevel completes the switch after this frame, so setting
						// leveltoload after the call still happens before the new scene starts.
						GameController.leveltoload = GameController.currentLevel + 1;
					}
	                
					if (home_btn.GetScreenRect ().Contains (Input.mousePosition)) {
						Application.LoadLevel ("menupage");
					}
					if (store_btn.GetScreenRect ().Contains (Input.mousePosition)) {
						Application.LoadLevelAsync ("store");
					}
					if (fbinvite.GetScreenRect ().Contains (Input.mousePosition)) {
						BribeviaAdsManager.Instance.FBShare ();
					}
	                
					if (achievements.GetScreenRect ().Contains (Input.mousePosition)) {
						BribeviaAdsManager.Instance.ShowAchievements ();
					}
				}
				if (moregames_btn.GetScreenRect ().Contains (Input.mousePosition))
					BribeviaAdsManager.Instance.ShowMoreGames ();
			}
	}
}
