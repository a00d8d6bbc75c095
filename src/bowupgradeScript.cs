/*
 * Runs a bow shop screen where the player views, buys and equips one of six bows. Start restores
 * the purchase flags, score and money from PlayerPrefs, lays out GUITextures sized from the screen
 * dimensions, then shows the bow held in BowSwitcher.currentBow. Update turns each left click into
 * a showBowInfo call for a thumbnail, a scene load for navigation, or a selectBowOnCondition call
 * for the buy button. showBowInfo records bow_to_select, which selectBowOnCondition later reads to
 * buy or equip. Both share the static purchase flags, GameController.moneyavailable and
 * BowSwitcher.currentBow, and showbutton keeps one of the three action textures visible at a time.
 */
using UnityEngine;
using System;

public class bowupgradeScript : MonoBehaviour {
	public GUITexture background;
	GUITexture bow1,bow2,bow3,bow4,bow5,bow6,bw1,bw2,bw3,bw4,bw5,bw6,info1;
	GUITexture info2,info3,info4,info5,info6,availabletxt,costtxt,buybtn,equip,equiped,nextbtn;
	GUIText bowcost,money;
	GUITexture loadingpage;
	/// <summary>
	/// bow_to_select holds the 1–6 index of the bow last shown and is written only by showBowInfo.
	/// Bow 1 has no cost field and is treated as free throughout.
	/// </summary>
	int bow_to_select,bow2cost=3000,bow3cost=5000,bow4cost=10000,bow5cost=15000,bow6cost=20000;
	GUIText statustext;
	GUITexture storebtn,homebtn;
	/// <summary>
	/// These flags are static, so every script can read them. They are rebuilt from the PlayerPrefs
	/// keys bow2buy to bow6buy in Start, where a stored 1 means owned.
	/// </summary>
	public static bool bow2purchased=false,bow3purchased=false,bow4purchased=false,bow5purchased=false,bow6purchased=false;
	void Start () {
		print("PlayerPrefs.GetInt bow1buy : "+PlayerPrefs.GetInt("bow2buy"));
		print("PlayerPrefs.GetInt bow2buy : "+PlayerPrefs.GetInt("bow2buy"));
		print("PlayerPrefs.GetInt bow3buy : "+PlayerPrefs.GetInt("bow2buy"));
		print("PlayerPrefs.GetInt bow4buy : "+PlayerPrefs.GetInt("bow2buy"));
		print("PlayerPrefs.GetInt bow5buy : "+PlayerPrefs.GetInt("bow2buy"));

		// A key that was never saved reads as 0 from PlayerPrefs.GetInt, so on a fresh install
		// bows 2–6 all start unowned.
		if(PlayerPrefs.GetInt("bow2buy")==1){
			bow2purchased=true;
		}else{
			bow2purchased=false;
		}		
		if(PlayerPrefs.GetInt("bow3buy")==1){
			bow3purchased=true;
		}else{
			bow3purchased=false;
		}
		if(PlayerPrefs.GetInt("bow4buy")==1){
			bow4purchased=true;
		}else{
			bow4purchased=false;
		}
		if(PlayerPrefs.GetInt("bow5buy")==1){
			bow5purchased=true;
		}else{
			bow5purchased=false;
		}
		if(PlayerPrefs.GetInt("bow6buy")==1){
			bow6purchased=true;
		}else{
			bow6purchased=false;
		}
		// A stored score of zero or below, or a missing key, resets the total to 0. For example, a
		// stored -5 becomes 0.
		if(PlayerPrefs.GetInt("archeryscore")>0){
			GameController.totalscore=PlayerPrefs.GetInt("archeryscore");
		}else{
			GameController.totalscore=0;
		}
		// Money follows the same rule, so a negative or missing saved balance starts at 0.
		if(PlayerPrefs.GetInt("archerymoney")>0){
			GameController.moneyavailable=PlayerPrefs.GetInt("archerymoney");
		}else{
			GameController.moneyavailable=0;
		}
		// The background is stretched to the full screen in pixels. Its transform sits at the
		// origin so the inset is measured from the bottom-left corner.
		background.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		background.transform.position=new Vector3(0f,0f,0f);
		// GameObject.Find looks up scene objects by exact name. If one is missing it returns null,
		// and the property access that follows throws. Positions are viewport fractions from 0 to
		// 1, and z orders the GUI elements against each other.
		bow1=GameObject.Find("boww1").guiTexture;
		// Each thumbnail is a square 20% of the screen height, so a 720-pixel-tall screen gives
		// 144×144 pixels.
		bow1.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow1.transform.position = new Vector3(0.19f,0.55f,1);
		bow2=GameObject.Find("boww2").guiTexture;
		bow2.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow2.transform.position = new Vector3(0.15f,0.335f,1);
		bow3=GameObject.Find("boww3").guiTexture;
		bow3.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow3.transform.position = new Vector3(0.19f,0.12f,1);
		bow4=GameObject.Find("boww4").guiTexture;
		bow4.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow4.transform.position = new Vector3(0.74f,0.54f,1);
		bow5=GameObject.Find("boww5").guiTexture;
		bow5.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow5.transform.position = new Vector3(0.79f,0.34f,1);
		bow6=GameObject.Find("boww6").guiTexture;
		bow6.pixelInset = new Rect(0,0,Screen.height*0.2f,Screen.height*0.2f);
		bow6.transform.position = new Vector3(0.74f,0.13f,1);
		
		availabletxt=GameObject.Find("available_txt").guiTexture;
		availabletxt.pixelInset = new Rect(0,0,Screen.width*0.15f,Screen.width*0.07f);
		availabletxt.transform.position = new Vector3(0.74f,0.76f,2);
		
		// The six large previews share one position and start hidden. showBowInfo activates one at
		// a time, and the width-based inset keeps them proportional to the screen width.
		bw1=GameObject.Find("bow01").guiTexture;
		bw1.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw1.transform.position = new Vector3(0.41f,0.30f,2);
		bw1.gameObject.SetActive(false);
		
		bw2=GameObject.Find("bow02").guiTexture;
		bw2.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw2.transform.position = new Vector3(0.41f,0.30f,2);
		bw2.gameObject.SetActive(false);
		bw3=GameObject.Find("bow03").guiTexture;
		bw3.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw3.transform.position = new Vector3(0.41f,0.30f,2);
		bw3.gameObject.SetActive(false);
		bw4=GameObject.Find("bow04").guiTexture;
		bw4.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw4.transform.position = new Vector3(0.41f,0.30f,2);
		bw4.gameObject.SetActive(false);
		bw5=GameObject.Find("bow05").guiTexture;
		bw5.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw5.transform.position = new Vector3(0.41f,0.30f,2);
		bw5.gameObject.SetActive(false);
		bw6=GameObject.Find("bow06").guiTexture;
		bw6.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.25f);
		bw6.transform.position = new Vector3(0.41f,0.30f,2);
		bw6.gameObject.SetActive(false);
		
		// The info panels also share one spot and start hidden. Each is shown together with its
		// matching preview.
		info1=GameObject.Find("bowinfo1").guiTexture;
		info1.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info1.transform.position = new Vector3(0.37f,0.20f,3);
		info1.gameObject.SetActive(false);
		
		info2=GameObject.Find("bowinfo2").guiTexture;
		info2.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info2.transform.position = new Vector3(0.37f,0.20f,3);
		info2.gameObject.SetActive(false);
		info3=GameObject.Find("bowinfo3").guiTexture;
		info3.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info3.transform.position = new Vector3(0.37f,0.20f,3);
		info3.gameObject.SetActive(false);
		info4=GameObject.Find("bowinfo4").guiTexture;
		info4.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info4.transform.position = new Vector3(0.37f,0.20f,3);
		info4.gameObject.SetActive(false);
		info5=GameObject.Find("bowinfo5").guiTexture;
		info5.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info5.transform.position = new Vector3(0.37f,0.20f,3);
		info5.gameObject.SetActive(false);
		info6=GameObject.Find("bowinfo6").guiTexture;
		info6.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.12f);
		info6.transform.position = new Vector3(0.37f,0.20f,3);
		info6.gameObject.SetActive(false);
		
		
		costtxt=GameObject.Find("cost").guiTexture;
		costtxt.pixelInset = new Rect(0,0,Screen.width*0.18f,Screen.width*0.06f);
		costtxt.transform.position = new Vector3(0.51f,0.69f,2);
		
		// The font size is 4% of the screen height, rounded. For example, 720 × 0.04 = 28.8, which
		// becomes 29.
		bowcost=GameObject.Find("bowcost").guiText;
		bowcost.fontSize = Mathf.RoundToInt(Screen.height*0.04f);
		bowcost.transform.position = new Vector3(0.57f,0.77f,3);
		
		money=GameObject.Find("money").guiText;
		money.fontSize = Mathf.RoundToInt(Screen.height*0.04f);
		money.transform.position = new Vector3(0.82f,0.825f,3);
		// This text must be set after the PlayerPrefs read above, or it would show a stale
		// balance.
		money.text=GameController.moneyavailable.ToString();
		
		// The buy, equip and equiped textures share one position and start hidden. showbutton
		// reveals one of them.
		buybtn=GameObject.Find("buybtn").guiTexture;
		buybtn.pixelInset = new Rect(0,0,Screen.width*0.15f,Screen.width*0.06f);
		buybtn.transform.position = new Vector3(0.45f,0.03f,0.3f);
		buybtn.gameObject.SetActive(false);
		
		equip=GameObject.Find("equip").guiTexture;
		equip.pixelInset = new Rect(0,0,Screen.width*0.14f,Screen.width*0.06f);
		equip.transform.position = new Vector3(0.45f,0.03f,0.3f);
		equip.gameObject.SetActive(false);
		
		equiped=GameObject.Find("equiped").guiTexture;
		equiped.pixelInset = new Rect(0,0,Screen.width*0.14f,Screen.width*0.06f);
		equiped.transform.position = new Vector3(0.45f,0.03f,0.3f);
		equiped.gameObject.SetActive(false);
		
		nextbtn=GameObject.Find("nextbtn").guiTexture;
		nextbtn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.07f);
		nextbtn.transform.position = new Vector3(0.86f,0.04f,3);
		storebtn=GameObject.Find("store_btn").guiTexture;
		storebtn.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.06f);
		storebtn.transform.position = new Vector3(0.12f,0.05f,3);
		
		
		homebtn=GameObject.Find("homebtn").guiTexture;
		homebtn.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.065f);
		homebtn.transform.position = new Vector3(0.03f,0.044f,3);
		
		statustext=GameObject.Find("statustext").guiText;
		statustext.fontSize = Mathf.RoundToInt(Screen.height*0.04f);
		statustext.transform.position = new Vector3(0.52f,0.16f,4);
		
		// The loading overlay covers the full screen at z 10, in front of the other elements. It
		// stays hidden until the next button is clicked.
		loadingpage=GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		loadingpage.transform.position = new Vector3(0,0,10);
		loadingpage.gameObject.SetActive(false);
		
		// The screen opens on the equipped bow. A currentBow outside 1–6 matches no branch of
		// showBowInfo, so no preview or action button is shown.
		showBowInfo(BowSwitcher.currentBow);
		
		Invoke("runAdd",2f);
	
	}
	void runAdd(){
	}
	/// <summary>
	/// Every branch shows its own preview and info pair, hides the other five, and writes the cost
	/// text. An owned bow gets an empty status and equip or equiped, depending on whether it is
	/// current. An unowned bow gets the buy button with AVAILABLE or NOT ENOUGH MONEY. For example,
	/// with 4000 money, bow 2 (3000) shows AVAILABLE and bow 3 (5000) shows NOT ENOUGH MONEY.
	/// </summary>
	public void showBowInfo(int cbow){
		// Bow 1 has no ownership check, so it always counts as owned and shows a cost of 0.
		if(cbow == 1){
			bow_to_select=1;
			bowcost.text="0";
			bw1.gameObject.SetActive(true);
			info1.gameObject.SetActive(true);
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			statustext.text="";
			if(BowSwitcher.currentBow == 1){
				showbutton("equiped");	
			}else{
				showbutton("equip");	
			}
			
		}
		if(cbow == 2){
				
			bow_to_select=2;
			bowcost.text=bow2cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			bw2.gameObject.SetActive(true);
			info2.gameObject.SetActive(true);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			if(bow2purchased){
				statustext.text="";
				if(BowSwitcher.currentBow == 2){
					showbutton("equiped");	
				}else{
					showbutton("equip");	
				}
		
			}else if(GameController.moneyavailable >= bow2cost){
				statustext.text="AVAILABLE";
				showbutton("buy");
			}else{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
			
		}
		
		if(cbow == 3){
				
			bow_to_select=3;
			bowcost.text=bow3cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(true);
			info3.gameObject.SetActive(true);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			if(bow3purchased){
				statustext.text="";
				if(BowSwitcher.currentBow == 3){
					showbutton("equiped");	
				}else{
					showbutton("equip");	
				}
		
			}else if(GameController.moneyavailable >= bow3cost){
				statustext.text="AVAILABLE";
				showbutton("buy");
			}else{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
			
		}
		if(cbow == 4){
				
			bow_to_select=4;
			bowcost.text=bow4cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(true);
			info4.gameObject.SetActive(true);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			if(bow4purchased){
				statustext.text="";
				if(BowSwitcher.currentBow == 4){
					showbutton("equiped");	
				}else{
					showbutton("equip");	
				}
		
			}else if(GameController.moneyavailable >= bow4cost){
				statustext.text="AVAILABLE";
				showbutton("buy");
			}else{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
			
		}
		if(cbow == 5){
				
			bow_to_select=5;
			bowcost.text=bow5cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(true);
			info5.gameObject.SetActive(true);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);
			if(bow5purchased){
				statustext.text="";
				if(BowSwitcher.currentBow == 5){
					showbutton("equiped");	
				}else{
					showbutton("equip");	
				}
		
			}else if(GameController.moneyavailable >= bow5cost){
				statustext.text="AVAILABLE";
				showbutton("buy");
			}else{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
			
		}
		if(cbow == 6){
				
			bow_to_select=6;
			bowcost.text=bow6cost.ToString();
			bw1.gameObject.SetActive(false);
			info1.gameObject.SetActive(false);
			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(true);
			info6.gameObject.SetActive(true);
			if(bow6purchased){
				statustext.text="";
				if(BowSwitcher.currentBow == 6){
					showbutton("equiped");	
				}else{
					showbutton("equip");	
				}
		
			}else if(GameController.moneyavailable >= bow6cost){
				statustext.text="AVAILABLE";
				showbutton("buy");
			}else{
				statustext.text="NOT  ENOUGH  MONEY";
				showbutton("buy");
			}
			
		}
	}
	
	/// <summary>
	/// GetMouseButtonDown fires once on the frame the left button goes down. Input.mousePosition
	/// and GetScreenRect both use pixels with a bottom-left origin. The thumbnail tests are chained
	/// with else-if, so the first match wins. The navigation and buy tests are separate ifs, so
	/// overlapping rects can trigger more than one.
	/// </summary>
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(bow1.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(1);
			}else if(bow2.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(2);
			}else if(bow3.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(3);
			}else if(bow4.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(4);
			}else if(bow5.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(5);
			}else if(bow6.GetScreenRect().Contains(Input.mousePosition)){
				showBowInfo(6);
			}
			
			// The scene name is built by concatenation, so a leveltoload of 3 loads "level3". The
			// overlay is activated first so it covers the screen while the asynchronous load runs.
			if(nextbtn.GetScreenRect().Contains(Input.mousePosition)){
				loadingpage.gameObject.SetActive(true);
				Application.LoadLevelAsync("level"+GameController.leveltoload);		
			}
			if(homebtn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("menupage");		
			}
			if(storebtn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("store");		
			}
			// The click acts on bow_to_select, which is whatever showBowInfo displayed last.
			if(buybtn.GetScreenRect().Contains(Input.mousePosition)){
				selectBowOnCondition();

			}
			
		}
	
	}
	/// <summary>
	/// The argument must match "buy", "equip" or "equiped" exactly. Any other string leaves the
	/// visibility unchanged.
	/// </summary>
	void showbutton(string btn){
		if(btn == "buy"){
			buybtn.gameObject.SetActive(true);
			equip.gameObject.SetActive(false);
			equiped.gameObject.SetActive(false);
		}
		if(btn == "equip"){
			buybtn.gameObject.SetActive(false);
			equip.gameObject.SetActive(true);
			equiped.gameObject.SetActive(false);
		}
		if(btn == "equiped"){
			buybtn.gameObject.SetActive(false);
			equip.gameObject.SetActive(false);
			equiped.gameObject.SetActive(true);
		}		
	}
	/// <summary>
	/// An owned bow is simply equipped. An unowned but affordable bow is paid for, flagged,
	/// persisted and equipped. An unaffordable bow is left untouched. For example, with 12000
	/// money, buying bow 4 (10000) leaves 2000, writes bow4buy = 1 and updates the money label.
	/// </summary>
	void selectBowOnCondition(){
		// Bow 1 is equipped unconditionally because it needs no purchase.
		if(bow_to_select == 1){
			statustext.text="SELECTED";
			
			BowSwitcher.currentBow = 1;
			showbutton("equiped");
		}
		if(bow_to_select == 2){
			if(bow2purchased){
				statustext.text="SELECTED";
				BowSwitcher.currentBow = 2;
				showbutton("equiped");
			}else if(GameController.moneyavailable >= bow2cost){
				statustext.text="PURCHASED";
				showbutton("equiped");	
				// The cost is subtracted only after the >= check passes, so the balance can't drop
				// below zero here.
				GameController.moneyavailable=GameController.moneyavailable-bow2cost;
				BowSwitcher.currentBow = 2;
				bow2purchased=true;
				// Only the ownership flag is written to PlayerPrefs here. BowSwitcher.currentBow
				// is set in memory only.
				PlayerPrefs.SetInt("bow2buy",1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
		if(bow_to_select == 3){
			if(bow3purchased){
				statustext.text="SELECTED";
				BowSwitcher.currentBow = 3;
				showbutton("equiped");
			}else if(GameController.moneyavailable >= bow3cost){
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow3cost;
				BowSwitcher.currentBow = 3;
				bow3purchased=true;
				PlayerPrefs.SetInt("bow3buy",1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
		if(bow_to_select == 4){
			if(bow4purchased){
				statustext.text="SELECTED";
				BowSwitcher.currentBow = 4;
				showbutton("equiped");
			}else if(GameController.moneyavailable >= bow4cost){
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow4cost;
				BowSwitcher.currentBow = 4;
				bow4purchased=true;
				PlayerPrefs.SetInt("bow4buy",1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
		if(bow_to_select == 5){
			if(bow5purchased){
				statustext.text="SELECTED";
				BowSwitcher.currentBow = 5;
				showbutton("equiped");
			}else if(GameController.moneyavailable >= bow5cost){
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow5cost;
				BowSwitcher.currentBow = 5;
				bow5purchased=true;
				PlayerPrefs.SetInt("bow5buy",1);
				money.text=GameController.moneyavailable.ToString();
			}
		}
		if(bow_to_select == 6){
			if(bow6purchased){
				statustext.text="SELECTED";
				BowSwitcher.currentBow = 6;
				showbutton("equiped");
			}else if(GameController.moneyavailable >= bow6cost){
				statustext.text="PURCHASED";
				showbutton("equiped");
				GameController.moneyavailable=GameController.moneyavailable-bow6cost;
				BowSwitcher.currentBow = 6;
				bow6purchased=true;
				PlayerPrefs.SetInt("bow6buy",1);
				money.text=GameController.moneyavailable.ToString();
			}				
		}
		// Score and money are saved on every call, including clicks that bought or changed
		// nothing.
		PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
		PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);

	}
}
