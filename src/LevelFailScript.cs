/*
 * Shows the level-failed screen and handles its buttons. Start sizes everything from the screen
 * dimensions, parking the panel above the screen and the buttons below it. showpage pauses the
 * game, sets the fail flag and fades in the dark overlay. It then slides the panel and buttons in
 * with staggered delays and requests an ad 2.3 s later. Update reacts to taps only after showpage
 * has run: try again reloads the current level's scene, home and store change scenes, and more
 * games calls ShowMoreGames.
 */
using UnityEngine;

public class LevelFailScript : MonoBehaviour {

	private bool pageenabled;
	private GUITexture blackbg;
	private GUITexture background,tryagain_btn,moregames_btn;
	private GUITexture homebtn,storebtn;
	public static LevelFailScript me;
	
	// Use this for initialization
	void Start () 
	{
		// A static instance, so other scripts can call showpage directly.
		me = this;
		pageenabled = false;
		blackbg = GameObject.Find ("lf_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		blackbg.transform.position = new Vector3 (0, 0, 1.0f);
		
		background = GameObject.Find ("lf_main").guiTexture;
		// The panel is half the screen wide and nearly full height. Placed at x 0.27, its centre
		// falls at 0.52, roughly mid-screen.
		background.pixelInset = new Rect (0, 0, Screen.width * 0.5f , Screen.height*0.99f);
		background.transform.position = new Vector3 (0.27f, 1.5f, 1.1f);


		tryagain_btn = GameObject.Find ("tryagnbtn").guiTexture;
		// Button sizes use the screen width for both sides, so their shape doesn't change with the
		// screen height. At 1920 wide, the try-again button is about 365 × 154 pixels.
		tryagain_btn.pixelInset = new Rect (0, 0, Screen.width * 0.19f, Screen.width * 0.08f);
		tryagain_btn.transform.position = new Vector3 (0.42f, -1.22f, 1.2f);
		
		moregames_btn = GameObject.Find ("moregameslf").guiTexture;
		moregames_btn.pixelInset = new Rect (0, 0, Screen.width * 0.08f, Screen.width * 0.08f);
		moregames_btn.transform.position = new Vector3 (0.471f, -1.02f, 1.2f);
		
		// Found among this object's children, while the other elements are searched scene-wide by
		// name.
		homebtn = transform.FindChild ("home_btn").guiTexture;
		homebtn.pixelInset = new Rect (0, 0, Screen.width * 0.086f, Screen.width * 0.086f);
		homebtn.transform.position = new Vector3 (0.33f, -1.03f, 1.2f);
		homebtn.enabled=true;
		
		storebtn = GameObject.Find ("store_btn").guiTexture;
		storebtn.pixelInset = new Rect (0, 0, Screen.width * 0.09f, Screen.width * 0.09f);
		storebtn.transform.position = new Vector3 (0.62f, -1.03f, 1.5f);
		

	}
	
	public void showpage(){
		
		beepcontrol.obj.stopBeepSound ();
		pageenabled = true;
		GameController.gamePaused = true;
		// Both flags are static. Nothing in this class clears them.
		GameController.LEVELFAIL = true;
			
		iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha",0.5f, "time",1));
		iTween.MoveTo (background.gameObject, iTween.Hash ("y", 0f, "time", 1));
		// The buttons arrive one after another, with delays of 0.5, 0.7, 0.9 and 1.2 s and moves
		// of 0.8 s. The last one settles at 2.0 s, before the ad request at 2.3 s.
		iTween.MoveTo (tryagain_btn.gameObject, iTween.Hash ("y",0.22f, "time", 0.8, "delay", 0.5f, "easeType", "easeOutBack"));
		iTween.MoveTo (moregames_btn.gameObject, iTween.Hash ("y",0.06f, "time", 0.8f, "delay", 0.7f, "easeType", "easeOutBack"));
		iTween.MoveTo (homebtn.gameObject, iTween.Hash ("y",0.058, "time", 0.8f, "delay", 0.9f, "easeType", "easeOutBack"));
		iTween.MoveTo (storebtn.gameObject, iTween.Hash ("y",0.06, "time", 0.8f, "delay", 1.2f, "easeType", "easeOutBack"));

		Invoke ("delayrunaction", 2.3f);

	}

	/// <summary>
	/// Invoked from showpage after the slide-in animations have had time to finish.
	/// </summary>
	void delayrunaction(){
		BribeviaAdsManager.Instance.ShowAd (GameState.LEVEL_FAIL);
	}


	// Update is called once per frame
	void Update () 
	{
		// Taps do nothing until showpage sets pageenabled.
		if (pageenabled) {
			if(Input.GetMouseButtonDown(0))
			{		
				// The scene-changing buttons are skipped while the ad web view is up. The
				// more-games check sits outside this block and still responds.
				if(!BribeviaAdsManager.Instance.showWebView)
				{
					if(tryagain_btn.GetScreenRect().Contains(Input.mousePosition)) 
					{
						// Only the listed levels have a scene to reload. For levels 4, 8, 12 and
						// 16, or any number outside 1–25, a try-again tap does nothing.
						if (GameController.currentLevel == 1) {
							Application.LoadLevel ("level1");
						}
						if (GameController.currentLevel == 2) {
							Application.LoadLevel ("level2");
						}
						if (GameController.currentLevel == 3) {
							Application.LoadLevel ("level3");
						}
						if (GameController.currentLevel == 5) {
							Application.LoadLevel ("level5");
						}
						if (GameController.currentLevel == 6) {
							Application.LoadLevel ("level6");
						}
						if (GameController.currentLevel == 7) {
							Application.LoadLevel ("level7");
						}
						if (GameController.currentLevel == 9) {
							Application.LoadLevel ("level9");
						}
						if (GameController.currentLevel == 10) {
							Application.LoadLevel ("level10");
						}
						if (GameController.currentLevel == 11) {
							Application.LoadLevel ("level11");
						}
						if (GameController.currentLevel == 13) {
							Application.LoadLevel ("level13");
						}
						if (GameController.currentLevel == 14) {
							Application.LoadLevel ("level14");
						}
						if (GameController.currentLevel == 15) {
							Application.LoadLevel ("level15");	
						}


						if (GameController.currentLevel == 17) {
							Application.LoadLevel ("level17");
						}
						if (GameController.currentLevel == 18) {
							Application.LoadLevel ("level18");
						}
						if (GameController.currentLevel == 19) {
							Application.LoadLevel ("level19");
						}
						if (GameController.currentLevel == 20) {
							Application.LoadLevel ("level20");
						}
						if (GameController.currentLevel == 21) {
							Application.LoadLevel ("level21");
						}
						if (GameController.currentLevel == 22) {
							Application.LoadLevel ("level22");
						}
						if (GameController.currentLevel == 23) {
							Application.LoadLevel ("level23");
						}
						if (GameController.currentLevel == 24) {
							Application.LoadLevel ("level24");
						}
						if (GameController.currentLevel == 25) {
							Application.LoadLevel ("level25");
						}

					}

					if(homebtn.GetScreenRect().Contains(Input.mousePosition))
					{					
						Application.LoadLevel ("menupage");
					}
					

					if(storebtn.GetScreenRect().Contains(Input.mousePosition))
					{
						// Loaded asynchronously, unlike the other scene changes here.
						Application.LoadLevelAsync ("store");
					}

				}

				if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					BribeviaAdsManager.Instance.ShowMoreGames();
				}
			}
		}	
	}
}
