/*
 * Lays out a full-screen store screen from named GUITexture objects, sizing each from the screen
 * width, and on each left click sends the pointer position to home navigation, more games, or one
 * of three purchases. checkLocks hides each purchase button whose unlock is already recorded in
 * PlayerPrefs. Start runs it once after layout, and it is public so it can be called again. A
 * static flag on BribeviaInApps gates purchases: once set here, no further purchase starts from
 * this screen while it stays true.
 */
using UnityEngine;

public class StoreScript : MonoBehaviour {
	
	GUITexture storebg;
	GUITexture noaddimg, bowunlockimg, levelunlockimg;
	GUITexture buyNoAds, buyAllBows, buyAllBowsLevels;
	GUITexture homebtn, moregamesbtn;
	/// <summary>
	/// Filled lazily by Instance. The first access searches the scene, and it stays null if no
	/// StoreScript exists there.
	/// </summary>
	private static StoreScript _instance;
	private bool onTimeclick;
	
	
	public static StoreScript Instance{
		get{
			if(_instance==null)
				_instance= FindObjectOfType(typeof(StoreScript)) as StoreScript;
			return _instance;
		}
	}

	// Use this for initialization
	void Start () {
		onTimeclick=false;
		
		storebg = GameObject.Find("storebg").guiTexture;
		// The inset spans the whole screen from the origin, and position 0 anchors it at the
		// bottom-left corner.
		storebg.pixelInset  = new Rect(0, 0, Screen.width, Screen.height);  
     	   storebg.transform.position = new Vector3(0, 0, 0);
		
		noaddimg = GameObject.Find("noadd").guiTexture;
		// Heights are derived from the width, so the card keeps its shape. At a width of 1280 it
		// is 268.8 by 320 pixels, and position places it at that fraction of the viewport.
		noaddimg.pixelInset  = new Rect(0, 0, Screen.width*0.21f, Screen.width*0.25f);  
     	noaddimg.transform.position = new Vector3(0.18f, 0.24f, 1);
		
		bowunlockimg = GameObject.Find("unlockbows").guiTexture;
		bowunlockimg.pixelInset  = new Rect(0, 0, Screen.width*0.21f, Screen.width*0.25f);  
     	bowunlockimg.transform.position = new Vector3(0.421f, 0.24f, 1);
		
		levelunlockimg = GameObject.Find("levelunlock").guiTexture;
		levelunlockimg.pixelInset  = new Rect(0, 0, Screen.width*0.21f, Screen.width*0.25f);  
     	levelunlockimg.transform.position = new Vector3(0.65f, 0.24f, 1);
		
		buyNoAds = GameObject.Find("buyNoAds").guiTexture;
		buyNoAds.pixelInset  = new Rect(0, 0, Screen.width*0.13f, Screen.width*0.04f);  
       	 buyNoAds.transform.position = new Vector3(0.221f, 0.20f, 1);
		
		buyAllBows = GameObject.Find("buyAllBows").guiTexture;
		buyAllBows.pixelInset  = new Rect(0, 0, Screen.width*0.13f, Screen.width*0.04f);  
       	 buyAllBows.transform.position = new Vector3(0.46f, 0.20f, 1);
		
		buyAllBowsLevels = GameObject.Find("buyAllBowsLevels").guiTexture;
		buyAllBowsLevels.pixelInset  = new Rect(0, 0, Screen.width*0.13f, Screen.width*0.04f);  
       	 buyAllBowsLevels.transform.position = new Vector3(0.69f, 0.20f, 1);
		
		homebtn = GameObject.Find("homebtn").guiTexture;
		homebtn.pixelInset  = new Rect(0, 0, Screen.width*0.09f, Screen.width*0.09f);  
       	 homebtn.transform.position = new Vector3(0.42f, 0.0f, 1);
		
		moregamesbtn = GameObject.Find("moregames_btn").guiTexture;
		moregamesbtn.pixelInset  = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.08f);  
       	 moregamesbtn.transform.position = new Vector3(0.52f, 0.01f, 1);
		
		// This must run after every button above is found, because checkLocks reads them.
		checkLocks();
	}
	
	public void checkLocks()
	{
		if(PlayerPrefs.GetString("NoAds") == "true" && buyNoAds)
			buyNoAds.gameObject.SetActive(false);
		
		if(PlayerPrefs.GetInt("bow2buy") == 1 && PlayerPrefs.GetInt("bow3buy") == 1 && PlayerPrefs.GetInt("bow4buy") == 1 && PlayerPrefs.GetInt("bow5buy") == 1 && PlayerPrefs.GetInt("bow6buy") == 1)
			buyAllBows.gameObject.SetActive(false);
		
		// All five bows (2 to 6) must be bought and archerylocks must be at least 15. A value of
		// 14 keeps the button visible.
		if(PlayerPrefs.GetInt("archerylocks")>=15 && PlayerPrefs.GetInt("bow2buy") == 1 && PlayerPrefs.GetInt("bow3buy") == 1 && PlayerPrefs.GetInt("bow4buy") == 1 && PlayerPrefs.GetInt("bow5buy") == 1 && PlayerPrefs.GetInt("bow6buy") == 1)
			buyAllBowsLevels.gameObject.SetActive(false);
	}
	
	
	void buttonsClickFunction(Vector2 position){
		// The home and more-games checks use Input.mousePosition, which is the same value Update
		// passes in. They ignore the purchase flag.
		if(homebtn.GetScreenRect().Contains(Input.mousePosition)){
			Application.LoadLevelAsync("menupage");
		}
		
		if(moregamesbtn.GetScreenRect().Contains(Input.mousePosition)){
			BribeviaAdsManager.Instance.ShowMoreGames();
		}
		
		// The activeInHierarchy test stops hidden buttons from buying. Each branch sets the flag,
		// so at most one purchase starts per click, even where rectangles overlap. SKU indexes 0,
		// 1 and 2 follow the order of the buttons.
		if(buyNoAds.GetScreenRect().Contains(position) && !BribeviaInApps.ONECE_CLICKED && buyNoAds.gameObject.activeInHierarchy){
			GoogleIAB.purchaseProduct(BribeviaInApps.Instance.allSkus[0], "payload that gets stored and returned");
			BribeviaInApps.ONECE_CLICKED = true;
		}
		
		if(buyAllBows.GetScreenRect().Contains(position) && !BribeviaInApps.ONECE_CLICKED && buyAllBows.gameObject.activeInHierarchy){
				GoogleIAB.purchaseProduct(BribeviaInApps.Instance.allSkus[1], "payload that gets stored and returned");
				BribeviaInApps.ONECE_CLICKED = true;
		}
		
		if(buyAllBowsLevels.GetScreenRect().Contains(position) && !BribeviaInApps.ONECE_CLICKED && buyAllBowsLevels.gameObject.activeInHierarchy){
			GoogleIAB.purchaseProduct(BribeviaInApps.Instance.allSkus[2], "payload that gets stored and returned");
			BribeviaInApps.ONECE_CLICKED = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
       if (Input.GetMouseButtonDown(0)) {
		 // While the web view is shown, clicks are ignored, so they do not reach buttons
		 // underneath it.
		 if(BribeviaAdsManager.Instance.showWebView)
			 return;
		 buttonsClickFunction(Input.mousePosition);
	   }
	}
}
