/*
 * Runs one archery level. Start reads the level number from the scene name, sets that level's
 * arrow count and time limit, and lays out the aim, camera and GUI textures. On each unpaused
 * frame, Update runs these steps in order: it drags the aim point, fires or reloads arrows, steers
 * flying arrows along their velocity, updates the countdown and checks for success or failure.
 * While paused, Update only handles taps on the help popup and on the pause menu buttons. Static
 * fields carry state shared with other scripts, such as the pause flag, arrows left, time left and
 * the level complete and fail flags.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GameController : MonoBehaviour {
	private bool scroller = false;
	/// <summary>
	/// While this static flag is true, Update skips aiming, shooting and the timer, and only
	/// handles popup and menu taps.
	/// </summary>
	public static bool gamePaused =  false;
	/// <summary>
	/// Force applied to each fired arrow along its unit direction towards the target point.
	/// </summary>
	public static int bowStrength = 4000;
	/// <summary>
	/// Arrows left. Start sets it per level and throwArrow lowers it each time a new arrow is
	/// readied; the level fails when it reaches zero or less.
	/// </summary>
	public static int totalArrows = 0;
	public static int time_to_complete = 0;
	/// <summary>
	/// Fired arrows. PointArrowDirection destroys the oldest once more than one is held, so only
	/// the latest shot stays in the scene.
	/// </summary>
	public static List<GameObject> Arrows =  new List<GameObject>(10);
	/// <summary>
	/// Frames to wait after a shot before the next arrow is readied; throwArrow lowers it by one on
	/// each unpaused frame.
	/// </summary>
	public static int nextCounter = 150;
	
	private GameObject mainAim;
	public static GameObject arrow;
	public static GameObject shootArrow;
	private GameObject targetObject;
	public static bool releasedArrow = false;
	private bool arrowReady = true;
	private Animator anim;
	public static GameObject bowArr;
	private Animator handAnim;
	
	public static int currentLevel;
	/// <summary>
	/// Camera position taken in Start; the camera returns to it each time a new arrow is readied.
	/// </summary>
	Vector3 cameraPos =  new Vector3(0, 0, 0);
	
	/// <summary>
	/// Whole seconds of unpaused play so far, built up by displayTime from the truncated Time.time
	/// measured against startTime.
	/// </summary>
	public static int timer = 0;
	public static int startTime = 0;
	
	/// <summary>
	/// Animator state hashes, compared with the hand animator's current state to tell whether the
	/// bow is drawn (bowShaking) or being lowered (handDownAnim).
	/// </summary>
	private int readyArrowHash, handdownHash;
	//PAUSE BUTTONS
	GUITexture pauseButton, pauseScreenBg,arrowcountimg,timebackground;
	GUIText timertext,arrowcount;
	/// <summary>
	/// Seconds left: time_to_complete minus timer, never below zero.
	/// </summary>
	public static int revtime = 0;
	
	
	GUITexture closebtn, homebtn, resetbtn, moregamesbtn, blackbg;
	
	bool lcplayshow = false;
	int levelno = 0;
	
	/// <summary>
	/// Position the aim eases towards. Drags move it, and restrictBoundaries resets it when the aim
	/// reaches an edge.
	/// </summary>
	Vector3 finalpos;
	public static int num_targets=0 ,num_jars=0, num_targets_score=0;
	
	public static bool LEVELCOMPLETE=false, LEVELFAIL=false;
	public static bool bonuslevel=false;
	public static int leveltoload = 1;
	public static int totalscore = 0 ,bonusscore=0, moneyavailable=0,coinsearned=0;
	
	Vector3 init =  new Vector3(0, 0, 0);
	Vector3 diff =  new Vector3(0, 0, 0);
	Vector3 temp =  new Vector3(0, 0, 0);
	
	public static int score = 0;
	/// <summary>
	/// Static, so it survives scene loads: once the level 1 help popup is dismissed, it is not
	/// shown again on later loads.
	/// </summary>
	public  static bool helprun = false;
	GUITexture helppopup;
	bool nextpop = false;
	
	soundcontroller sc;
	soundcontrollerBG bgs;
	public static bool mute = false;
	
	void Start(){		
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		bgs = GameObject.Find ("soundbg").GetComponent<soundcontrollerBG> ();
		bonusscore = 0;
		score = 0;
		coinsearned = 0;
		
		bonuslevel=false;
		startTime = 0;
		timer = 0;
		
		// Removing 'level' string to get the number.		
		string leveln = Application.loadedLevelName;
		// For example, the scene "level12" gives "12" and currentLevel 12; int.Parse throws if the
		// text after the first five characters is not a number.
		leveln = leveln.Substring(5);
		
		currentLevel = int.Parse(leveln);
		levelno = currentLevel;
		leveltoload = levelno;
		lcplayshow = false;
		bgs.playBGSound();
		gamePaused = false;
		LEVELCOMPLETE = false;
		LEVELFAIL = false;
		num_targets = 0;
		num_targets_score  = 0;
		
		num_jars = 0;
		
		// Levels 4, 8, 12 and 16 are bonus levels with 50 arrows and 50 seconds. A level outside 1
		// to 25 keeps whatever static values were set before.
		switch(currentLevel){
		case 1:
			totalArrows = 8; time_to_complete = 50; break;
		case 2:
			totalArrows = 12; time_to_complete = 80; break;
		case 3:
			totalArrows = 12; time_to_complete = 90; break;
		case 4:
			totalArrows = 50; time_to_complete = 50; bonuslevel=true; break;
		case 5:
			totalArrows = 12; time_to_complete = 80; break;
		case 6:
			totalArrows = 15; time_to_complete = 100; break;
		case 7:
			totalArrows = 12; time_to_complete = 120; break;
		case 8:
			totalArrows = 50; time_to_complete = 50; bonuslevel=true; break;
		case 9:
			totalArrows = 10; time_to_complete = 120; break;
		case 10:
			totalArrows = 15; time_to_complete = 90; break;
		case 11:
			totalArrows = 8; time_to_complete = 80; break;
		case 12:
			totalArrows = 50; time_to_complete = 50; bonuslevel=true; break;
		case 13:
			totalArrows = 12; time_to_complete = 80; break;
		case 14:
			totalArrows = 15; time_to_complete = 100; break;
		case 15:
			totalArrows = 15; time_to_complete = 100; break;
		case 16:
			totalArrows = 50; time_to_complete = 50; bonuslevel=true; break;
		case 17:
			totalArrows = 18; time_to_complete = 150; break;
		case 18:
			totalArrows = 17; time_to_complete = 120; break;
		case 19:
			totalArrows = 20; time_to_complete = 180; break;
		case 20:
			totalArrows = 20; time_to_complete = 180; break;
		case 21:
			totalArrows = 11; time_to_complete = 100; break;
		case 22:
			totalArrows = 6; time_to_complete = 90; break;
		case 23:
			totalArrows = 6; time_to_complete = 120; break;
		case 24:
			totalArrows = 5; time_to_complete = 90; break;
		case 25:
			totalArrows = 6; time_to_complete = 60; break;
		default: break;
			
		}
		
		// The bow switch runs in a coroutine, after a 0.01 second wait rather than inside Start.
		StartCoroutine("bowswitcher");
		
		startTime = (int)Time.time;
		Input.multiTouchEnabled = false;
		mainAim = GameObject.Find("MoveAim"); 
		
		// Places the aim 6 units in front of the camera along z and starts the eased target at the
		// same spot, so the aim does not drift at the start.
		mainAim.transform.position = Camera.main.transform.position + new Vector3(0, 0, 6f);
		finalpos = mainAim.transform.position;
		
		
		
		arrow = GameObject.Find("arr");
		targetObject = GameObject.Find("targetPoint");	
		
		cameraPos = Camera.main.transform.position;
		
		bowArr = GameObject.Find("bowarrow1");		
		handAnim = bowArr.GetComponent<Animator>();
		
		
		readyArrowHash = Animator.StringToHash("Base Layer.bowShaking");
		handdownHash = Animator.StringToHash("Base Layer.handDownAnim");
		
		// GUI elements are sized in pixels from the screen width or height and placed in viewport
		// coordinates from 0 to 1. The z value sets draw order, so the black overlay (1) sits
		// under the pause panel (2), its buttons (3) and the help popup (10).
		pauseButton = GameObject.Find("PauseButton").guiTexture;
		pauseButton.pixelInset = new Rect(0,0,Screen.width * 0.07f, Screen.width * 0.07f);
		pauseButton.transform.position = new Vector3(0.92f, 0.87f, 0);
		
		
		blackbg = GameObject.Find("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		blackbg.transform.position = new Vector3(0,0,1f);
		
		
		pauseScreenBg = GameObject.Find("PauseBg").guiTexture;
		pauseScreenBg.pixelInset = new Rect(0,0,Screen.width * 0.7f, Screen.height * 0.7f);
		pauseScreenBg.transform.position = new Vector3(0.16f, 0.15f, 2f);
		// The pause panel and its buttons start hidden; showPauseScreen enables them.
		pauseScreenBg.enabled = false;
		
		closebtn 		= GameObject.Find("closebtn").guiTexture;
		closebtn.pixelInset = new Rect(0,0,Screen.width * 0.1f, Screen.width * 0.1f);
		closebtn.transform.position = new Vector3(0.75f, 0.7f, 3f);
		closebtn.enabled = false;
		
		homebtn			= GameObject.Find("homebtn").guiTexture;	
		homebtn.pixelInset = new Rect(0,0,Screen.width * 0.12f, Screen.width * 0.12f);
		homebtn.transform.position = new Vector3(0.29f, 0.35f, 3f);
		homebtn.enabled = false;
		
		resetbtn 		= GameObject.Find("resetbtn").guiTexture;
		resetbtn.pixelInset = new Rect(0,0,Screen.width * 0.12f, Screen.width * 0.12f);
		resetbtn.transform.position = new Vector3(0.455f, 0.35f, 3f);
		resetbtn.enabled = false;
		
		moregamesbtn 	= GameObject.Find("moregamesbtn").guiTexture;	
		moregamesbtn.pixelInset = new Rect(0,0,Screen.width * 0.12f, Screen.width * 0.12f);
		moregamesbtn.transform.position = new Vector3(0.62f, 0.35f, 3f);
		moregamesbtn.enabled = false;
		
		
		timebackground 		= GameObject.Find("timebg").guiTexture;	
		timebackground.pixelInset = new Rect(0,0,Screen.width * 0.15f, Screen.width * 0.1f);
		timebackground.transform.position = new Vector3(0.425f, 0.86f, -1f);
		
		timertext 		= GameObject.Find("TimerText").guiText;
		timertext.transform.position = new Vector3(0.465f, 0.895f, 0f);
		timertext.fontSize = Mathf.CeilToInt(Screen.height * 0.05f);
		
		arrowcountimg 		= GameObject.Find("arrowcountimg").guiTexture;	
		arrowcountimg.pixelInset = new Rect(0,0,Screen.width * 0.075f, Screen.width * 0.075f);
		arrowcountimg.transform.position = new Vector3(0.015f, 0.85f, -1f);
		
		arrowcount 		= GameObject.Find("arrowcount").guiText;
		arrowcount.transform.position = new Vector3(0.05f, 0.919f, 0.5f);
		arrowcount.fontSize = Mathf.CeilToInt(Screen.height * 0.04f);
		arrowcount.text = totalArrows.ToString();		
		
		// Bonus levels start paused, with the camera already facing the aim.
		if(bonuslevel){
			Camera.main.transform.LookAt(mainAim.transform);
			gamePaused = true;
		}
		
		// On the first load of level 1, play starts paused behind the help popup and a
		// half-transparent black overlay; a tap on the popup in Update starts the level.
		if(currentLevel == 1 && helprun == false){
			Camera.main.transform.LookAt(mainAim.transform);
			gamePaused = true;
			helppopup = GameObject.Find("helppopup").guiTexture;
			helppopup.pixelInset = new Rect(0,0,Screen.width * 0.6f, Screen.width * 0.4f);
			helppopup.transform.position = new Vector3(0.19f, 0.16f, 10f);
			
			Color temp = blackbg.color;				
			temp.a = 0.5f;
			blackbg.color = temp;
			
			temp = helppopup.color;				
			temp.a = 0.5f;
			helppopup.color = temp;
		}
		
		// Levels 14 and 15 add a hint label, created at runtime, that states how many targets are
		// needed.
		if(currentLevel == 14) {
			GameObject go = new GameObject();
			go.name = "NO_TO_SHOOT";
			go.AddComponent(typeof(GUIText));
			go.GetComponent<GUIText>().text = "AIM 10 TARGETS TO COMPLETE THE LEVEL";
			go.transform.position = new Vector3(0.58f, 0.09f, 0.5f); 
			go.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
			go.GetComponent<GUIText>().fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		}
		if(currentLevel == 15) {
			GameObject go = new GameObject();
			go.name = "NO_TO_SHOOT";
			go.AddComponent(typeof(GUIText));
			go.GetComponent<GUIText>().text = "AIM 12 TARGETS TO COMPLETE THE LEVEL";
			go.transform.position = new Vector3(0.58f, 0.09f, 0.5f); 
			 go.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
			go.GetComponent<GUIText>().fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		}
        BribeviaAdsManager.Instance.ShowAd(GameState.GAME_PLAY);

	}
	
	/// <summary>
	/// Switches the shown bow to the currently selected one after a 0.01 second wait.
	/// </summary>
	IEnumerator bowswitcher(){
		yield return new WaitForSeconds(0.01f);
		BowSwitcher.bows.switchTo(BowSwitcher.currentBow);
	}
	
	
	
	
	/// <summary>
	/// The unpaused steps run in a fixed order. Because displayTime refreshes revtime before
	/// checklevelfail reads it, a time-out is seen in the same frame.
	/// </summary>
	void Update () {
		if(gamePaused == false) {
			directionController();
			throwArrow();
			PointArrowDirection();
			displayTime();
			checklevelfail();
		}else if(LEVELCOMPLETE == false && LEVELFAIL == false){
			
			// While paused, taps are handled only if the level is neither complete nor failed.
			if (Input.GetMouseButtonDown(0)){
				
				if(helprun == false && currentLevel == 1 && bonuslevel == false){
					// A tap on the help popup unpauses the game, restarts the timer from zero,
					// clears the overlay and moves the popup off screen.
					if (helppopup.GetScreenRect ().Contains (Input.mousePosition)) {
						gamePaused = false;
						timer = 0;
						startTime = (int)Time.time;
						Color color = blackbg.color;
						color.a = 0f;
						blackbg.color = color;
						helppopup.transform.position = new Vector3(-5.19f, 0.16f, 10f);
						
						helprun	= true;
						
						bgs.playBGSound();
					}
				}
				
				if (closebtn.GetScreenRect ().Contains (Input.mousePosition)) {
					hidePauseScreen();
				}
				// The home, restart and more games buttons act only while enabled, that is, while
				// the pause screen is shown. Leaving the scene sets the volume back from the zero
				// that showPauseScreen applied, following the mute setting.
				if(homebtn.enabled){
					if (homebtn.GetScreenRect ().Contains (Input.mousePosition)) {
						Application.LoadLevel("menupage");
						if(mute == true){
							AudioListener.volume = 0;
						}
						else{
							AudioListener.volume = 1;
						}
					}
				}
				
				if(resetbtn.enabled){
					// Restart is ignored on the bonus levels 4, 8, 12 and 16.
					if ((resetbtn.GetScreenRect ().Contains (Input.mousePosition)) && (leveltoload!=4 && leveltoload!=8 && leveltoload!=12 && leveltoload!=16)) {
						Application.LoadLevel("level" + leveltoload);
						if(mute == true){
							AudioListener.volume = 0;
						}
						else{
							AudioListener.volume = 1;
						}
					}
				}		
				
				if(moregamesbtn.enabled){
					if (moregamesbtn.GetScreenRect ().Contains (Input.mousePosition)) {
						BribeviaAdsManager.Instance.ShowMoreGames();
					}
				}
				
			}
		}
	}
	
	/// <summary>
	/// On a normal level, this shows the fail page when time runs out or no arrows remain. A bonus
	/// level ends only through LEVELCOMPLETE, which is cleared after the bonus page is shown so
	/// that page appears once. Completing a normal level starts showlcpage once, guarded by
	/// lcplayshow.
	/// </summary>
	void checklevelfail(){
		if(bonuslevel == false && LEVELCOMPLETE == false){
			if(revtime <= 0){
				LevelFailScript.me.showpage();
				sc.levelfailsoundd();
				bgs.StopBGSound();
				beepcontrol.obj.stopBeepSound();
				
			}
		}
		
		if(bonuslevel == true && LEVELCOMPLETE == true){
			BonusLevelComplete.me.showPage();
			LEVELCOMPLETE = false;
			sc.levelcompletesoundd();
			bgs.StopBGSound();
			beepcontrol.obj.stopBeepSound();
		}
		
		if(totalArrows <= 0  && LEVELCOMPLETE == false){
			LevelFailScript.me.showpage();
			sc.levelfailsoundd();
			bgs.StopBGSound();
			beepcontrol.obj.stopBeepSound();
		}
		
		
		if(bonuslevel == false && LEVELCOMPLETE == true && lcplayshow == false){
			StartCoroutine("showlcpage");
			lcplayshow = true;
		}
		
		print("total arr::"+totalArrows);
	}
	
	/// <summary>
	/// Delays the level complete page, its sound, and stopping the background and beep sounds by
	/// 1.5 seconds.
	/// </summary>
	IEnumerator showlcpage(){
		yield return new WaitForSeconds(1.5f);
		levelcompleteScript.me.showPage();
		sc.levelcompletesoundd();
		bgs.StopBGSound();
		beepcontrol.obj.stopBeepSound();
	}
	
	/// <summary>
	/// Handles touch input for aiming and firing. A press away from the pause button starts a drag
	/// and raises the bow; the release fires only if the draw animation has reached bowShaking. On
	/// each frame of a drag, it moves the aim target, clamps it, and eases the aim and camera
	/// towards it.
	/// </summary>
	void directionController()
	{
		if(Input.GetMouseButtonDown(0)){
			// A tap while the hand is lowering after a shot zeroes the reload countdown, so
			// throwArrow readies the next arrow on its next call instead of waiting up to 150
			// frames.
			if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == this.handdownHash){
				GameController.nextCounter = 0;
			}
		}
		
		if(arrowReady) {
			// if the user presses finger over the screen
			if(Input.GetMouseButtonDown(0)){
				// if the finger pressing position is not on pauseButton
				if(!pauseButton.GetScreenRect().Contains (Input.mousePosition) && !LEVELCOMPLETE && !LEVELFAIL) {
					scroller = true;
					init = Input.mousePosition;
					handAnim.SetBool("handUp", true);
					handAnim.SetBool("wrongShoot", false);
					sc.bowpull();
					
					if(nextCounter > 0){
						nextCounter = 0;
					}
				}			
				
				// A press on the pause button opens the pause menu instead of starting a draw.
				if (pauseButton.GetScreenRect ().Contains (Input.mousePosition)) {
					showPauseScreen();
				}
			}
			// if the user unpress finger from the screen
			if(Input.GetMouseButtonUp(0)){
				scroller = false;
				finalpos = mainAim.transform.position;
				// prepare to shoot the arrow
				if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == readyArrowHash){
					arrow.SetActive(false);					
					// shoot the arrow to the target
					Vector3 direction = targetObject.transform.position - arrow.transform.position;
					direction.Normalize();
					shootArrow = Instantiate(Resources.Load("arr")) as GameObject;
					shootArrow.rigidbody.isKinematic = false;					
					shootArrow.transform.position = arrow.transform.position;
					
					shootArrow.transform.rotation = arrow.transform.rotation;
					shootArrow.rigidbody.AddForce(direction * bowStrength);	
					Arrows.Add(shootArrow);					
					// Blocks further shots and starts the 150-frame reload countdown.
					arrowReady = false;
					nextCounter = 150;
					releasedArrow = true;
					handAnim.SetBool("handUp", false);
					handAnim.SetBool("handDown", true);
					handAnim.SetBool("makeReady", false);
					sc.bowreleasee();
					
				}
				else{
					
					handAnim.SetBool("wrongShoot", true);
					handAnim.SetBool("handUp", false);
					handAnim.SetBool("handDown", false);
					
					soundcontroller.bowBool = true;	
				}
				
				
			}
			
			if(scroller == true){
				// The drag since the last frame is scaled by 0.05, so moving the finger 100 pixels
				// moves the target 5 units.
				diff = Input.mousePosition - init;
				init = Input.mousePosition;
				finalpos += diff * 0.05f;
				
				// Levels 1 to 13 cap the aim height at 21 and levels 14 to 25 at 22; x stays
				// within -10 to 10 and y stays at 18 or above.
				if(levelno == 1){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 2){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 3){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 4){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 5){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 6){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 7){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 8){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 9){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 10){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 11){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 12){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 13){
					restrictBoundaries(-10, 10, 21, 18);
				}
				if(levelno == 14){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 15){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 16){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 17){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 18){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 19){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 20){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 21){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 22){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 23){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 24){
					restrictBoundaries(-10, 10, 22, 18);
				}
				if(levelno == 25){
					restrictBoundaries(-10, 10, 22, 18);
				}
			}
			// Moves the aim 2% of the remaining distance each frame, so a target 10 units away
			// gives a 0.2 unit step, slowing as the aim nears it.
			mainAim.transform.position += (finalpos - mainAim.transform.position)*0.02f;
			
			Camera.main.transform.LookAt(mainAim.transform);
		}	
	}
	
	
	/// <summary>
	/// Clamps the aim's x to left..right and its y to bottom..top; for example, x 10.4 with right
	/// 10 becomes 10. When it clamps, finalpos is reset to the aim's position from before the
	/// clamp, so the drag target stops building up beyond the edge.
	/// </summary>
	void restrictBoundaries(int left, int right, int top, int bottom){		
		temp.x = mainAim.transform.position.x;
		temp.y = mainAim.transform.position.y;
		temp.z = mainAim.transform.position.z;
		
		if(temp.x < left){ temp.x = left; finalpos =  mainAim.transform.position; }
		if(temp.x > right){ temp.x = right; finalpos =  mainAim.transform.position; }
		if(temp.y > top){ temp.y = top; finalpos =  mainAim.transform.position; }
		if(temp.y < bottom){ temp.y = bottom; finalpos =  mainAim.transform.position; }
		
		mainAim.transform.position = temp;
	}
	void PointArrowDirection() {
		for(int i = 0; i < Arrows.Count ; i++) {
			if(Arrows[i] != null && Arrows[i].rigidbody != null) {
				// Turns each flying arrow towards its velocity, blending by Time.deltaTime each
				// frame, so the tip follows its arc.
				Arrows[i].transform.forward = Vector3.Slerp(Arrows[i].transform.forward, Arrows[i].rigidbody.velocity.normalized, Time.deltaTime);	
			}
		}
		// Only the latest arrow is kept: once a new shot is added, the oldest is removed and
		// destroyed in the same frame.
		if(Arrows.Count > 1) {
			GameObject arr = Arrows[0];
			Arrows.RemoveAt(0);
			
			DestroyObject(arr);
		}
	}
	
	/// <summary>
	/// Counts down the reload after a shot. At zero, it shows the held arrow again, returns the
	/// camera to its starting position, resets the hand animation and uses up one arrow.
	/// </summary>
	void throwArrow() {
		if(arrowReady == false) {
			
			nextCounter--;
			
			if(nextCounter <= 0) {
				arrow.SetActive(true);
				arrowReady = true;
				releasedArrow = false;
				Camera.main.transform.position = cameraPos;
				Camera.main.transform.LookAt(mainAim.transform);
				shootArrow = null;
				
				handAnim.SetBool("makeReady", true);
				handAnim.SetBool("handDown", false);
				
				totalArrows--;
			}
			
		}
		
	}
	
	/// <summary>
	/// Adds the whole seconds between the truncated Time.time and startTime, then moves startTime
	/// forward. Because hidePauseScreen resets startTime, time spent paused is not counted.
	/// </summary>
	void displayTime(){
		if(timertext!=null){
			timer = timer + ((int)(Time.time)-startTime);
			startTime = (int)Time.time;
			
			revtime = time_to_complete - timer;
			if(revtime < 0){
				revtime=0;
			}
			// Formats the time as minutes and seconds: a revtime of 125 shows as 02:05.
			timertext.text = string.Format("{0:00}:{1:00}",revtime / 60, revtime % 60);
		}
		
		// The beep plays during the last 10 seconds and stops at zero.
		if(revtime <= 10 && revtime>0){
			beepcontrol.obj.startBeepSound();
		}
		
		if(revtime <= 0){
			beepcontrol.obj.stopBeepSound();
		}
		
		
		arrowcount.text = totalArrows.ToString();
	}
	
	/// <summary>
	/// Mutes audio, shows the pause panel and its buttons, hides the pause button, and dims the
	/// screen with a half-transparent overlay.
	/// </summary>
	void showPauseScreen() {
		AudioListener.volume = 0;
		pauseScreenBg.enabled = true;
		gamePaused = true;
		pauseButton.enabled = false;
		
		homebtn.enabled = true;
		homebtn.transform.position = new Vector3(0.29f, 0.35f, 3f);
		resetbtn.enabled = true;
		moregamesbtn.enabled = true;
		closebtn.enabled = true;
		
		
		Color temp = blackbg.color;
		
		temp.a = 0.5f;
		blackbg.color = temp;
	}
	/// <summary>
	/// Undoes showPauseScreen. startTime is reset so displayTime does not count the paused seconds,
	/// and the volume follows the mute setting.
	/// </summary>
	void hidePauseScreen(){
		pauseScreenBg.enabled = false;
		gamePaused = false;
		pauseButton.enabled = true;
		startTime = (int)Time.time;
		
		homebtn.enabled = false;
		resetbtn.enabled = false;
		moregamesbtn.enabled = false;
		closebtn.enabled = false;
		
		Color temp = blackbg.color;
		
		temp.a = 0.0f;
		blackbg.color = temp;
		
		if(mute == true){
			AudioListener.volume = 0;
		}
		else{
			AudioListener.volume = 1;
		}
	}
	
}
