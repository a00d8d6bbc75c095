/*
 * Builds a horizontally scrolling level picker from GUITextures already placed in the scene, and
 * turns a tap on an unlocked icon into a level number followed by a load of the "upgrade" scene.
 * Start first rebuilds the static lock flags from the saved "archerylocks" count. It then finds
 * each texture by name, sizes it from the screen dimensions, parents the twenty-one icons to one
 * slider object created at runtime, and shows the lock overlay on each locked icon. While the
 * button is held, Update moves the slider by the pointer's horizontal motion; after release it
 * lets the slider coast with a decaying speed, and in both cases it clamps the slider to a fixed
 * range. A press records which icon lay under the pointer, and the release launches that icon's
 * level only if no frame of the drag moved more than 5 pixels; this state passes between frames
 * through the instance fields.
 */
using UnityEngine;

public class Chapterselection : MonoBehaviour {
	/// <summary>
	/// Each of these is filled in Start by looking up a scene object by name. GameObject.Find
	/// returns null when no active object has that name, so a missing name makes Start throw at the
	/// first .guiTexture access and skip everything after it.
	/// </summary>
	private GUITexture 	background,leftcurton,rightcurton,title;
	/// <summary>
	/// The selectable tiles. Start places them left to right in number order, about 0.2 screen
	/// widths apart, so icon21 begins just over four screen widths to the right of the first icon.
	/// </summary>
	private GUITexture	icon1,icon2,icon3,icon4,icon5,icon6,icon7,icon8,icon9,icon10,icon11,icon12,icon13,icon14,
						icon15,icon16,icon17,icon18,icon19,icon20,icon21;
	/// <summary>
	/// Overlays exist only for icons 2 to 21, and lockN shows or hides according to locks[N-1].
	/// Icon1 has no overlay and is never checked against the lock array when tapped.
	/// </summary>
	private GUITexture	lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,lock11,lock12,lock13,lock14,
						lock15,lock16,lock17,lock18,lock19,lock20,lock21;
	private GUITexture	backbtn,loadingpage;
	/// <summary>
	/// Created in Start rather than found in the scene. It is the parent of every icon, and each
	/// lock is a child of its icon, so changing this object's x alone scrolls the whole row.
	/// </summary>
	private GameObject sliderpage;
	/// <summary>
	/// Holds the name of the icon under the pointer at the most recent press, or "none" after a
	/// release. On release, Update compares it against literal names, so the strings set on press
	/// and those tested on release must match exactly.
	/// </summary>
	private string clickedon = string.Empty;
	/// <summary>
	/// Index i holds the lock state of icon i+1, and true means locked. The array is static, so it
	/// keeps its values across scene loads. Start only overwrites it when the saved value is
	/// 1 or more.
	/// </summary>
	public static bool[] locks=new bool[]{false,true,true,true,true,true,true,true,true,true,true,true,true,true,
										  true,true,true,true,true,true,true};
	
	/// <summary>
	/// True from a press inside the vertical drag band until the button is released. It selects
	/// between the drag branch and the coast branch at the top of Update.
	/// </summary>
	private bool mousedown;
	/// <summary>
	/// Pointer x values in pixels. inix is the previous frame's x, finx is this frame's x, and diff
	/// is their difference. diff therefore measures motion per frame, not total distance from the
	/// press.
	/// </summary>
	private float inix,finx,diff;
	/// <summary>
	/// Working copy of the slider's position. Vector3 is a struct, so the changed copy must be
	/// assigned back to the transform to take effect.
	/// </summary>
	private Vector3 sliderpos;
	/// <summary>
	/// Slider movement per frame, in position units. Dragging sets it, and releasing leaves it in
	/// place, so the coast branch starts from the last drag speed.
	/// </summary>
	private float outspeed;
	/// <summary>
	/// Set true when a press lands on an icon. Any drag frame moving more than 5 pixels clears it,
	/// and so does every release, so only a press and release with little motion selects a level.
	/// </summary>
	private bool directclick;
	
	/// <summary>
	/// Unity calls this once before this component's first Update, so every reference that Update
	/// uses is set by then. The lock flags are settled first because the overlay visibility further
	/// down reads them.
	/// </summary>
	void Start () 
	{
		// With no saved key, GetInt returns 0, which leaves the static array as it was: its
		// initial values on a fresh launch, or whatever state the previous visit left.
		int unlockedLevels = PlayerPrefs.GetInt("archerylocks");
		// A saved value n unlocks the first n icons and locks the rest. For example, 3 leaves
		// locks[0..2] false and locks[3..20] true. 21 or more opens all 21, and a value below 1
		// matches no branch and changes nothing.
		if(unlockedLevels == 1) {
				locks [0] = false;
				locks [1] = true;
				locks [2] = true;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if(unlockedLevels == 2) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = true;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		
		if(unlockedLevels == 3) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if(unlockedLevels == 4) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if(unlockedLevels == 5) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if(unlockedLevels == 6) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if(unlockedLevels == 7) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
				locks [16] = true;
				locks [17] = true;
				locks [18] = true;
				locks [19] = true;
				locks [20] = true;
		}
		if (unlockedLevels == 8) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = true;
			locks [9] = true;
			locks [10] = true;
			locks [11] = true;
			locks [12] = true;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 9) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = true;
			locks [10] = true;
			locks [11] = true;
			locks [12] = true;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 10) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = true;
			locks [11] = true;
			locks [12] = true;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 11) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = true;
			locks [12] = true;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 12) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = true;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 13) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = true;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 14) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = true;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 15) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = true;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 16) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = true;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 17) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = false;
			locks [17] = true;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 18) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = false;
			locks [17] = false;
			locks [18] = true;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 19) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = false;
			locks [17] = false;
			locks [18] = false;
			locks [19] = true;
			locks [20] = true;
		}
		if (unlockedLevels == 20) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = false;
			locks [17] = false;
			locks [18] = false;
			locks [19] = false;
			locks [20] = true;
		}
		if (unlockedLevels >= 21) {
			locks [0] = false;
			locks [1] = false;
			locks [2] = false;
			locks [3] = false;
			locks [4] = false;
			locks [5] = false;
			locks [6] = false;
			locks [7] = false;
			locks [8] = false;
			locks [9] = false;
			locks [10] = false;
			locks [11] = false;
			locks [12] = false;
			locks [13] = false;
			locks [14] = false;
			locks [15] = false;
			locks [16] = false;
			locks [17] = false;
			locks [18] = false;
			locks [19] = false;
			locks [20] = false;
		}
		// With multi-touch off, Unity reports only one touch at a time, so the single-pointer
		// logic in Update does not receive competing touches.
		Input.multiTouchEnabled = false;
		
		// The pixel inset covers the full screen, and depth 10 is the largest used here, which
		// places this texture above all the others whenever it is active. It starts hidden.
		loadingpage=GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		loadingpage.transform.position = new Vector3(0,0,10);
		loadingpage.gameObject.SetActive(false);
		
		// Depth -1 is the lowest used here, so the backdrop draws behind every other texture.
		background=GameObject.Find("background").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		background.transform.position = new Vector3(0,0,-1);
		
		// Each curtain is 20% of the screen wide. The left one spans x 0 to 0.2 and the right one
		// spans 0.8 to 1.0. At depth 0.3 they draw above the icons at 0.1, so icons scrolling
		// toward either edge pass under them.
		leftcurton = GameObject.Find("leftcurton").guiTexture;
		leftcurton.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.height);
		leftcurton.transform.position = new Vector3(0,0,0.3f);
	
		rightcurton = GameObject.Find("rightcurton").guiTexture;
		rightcurton.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.height);
		rightcurton.transform.position = new Vector3(0.8f,0,0.3f);		
		
		backbtn = GameObject.Find("backbtn").guiTexture;
		// Both inset sizes derive from Screen.width, so the button keeps its shape on any aspect
		// ratio: 9% of the width wide and 7% of the width tall.
		backbtn.pixelInset=new Rect(0, 0, Screen.width * 0.09f, Screen.width * 0.07f);
		// It starts at x 1.467, beyond the right edge of the screen. The tween then waits 0.6 s
		// and slides it over 0.8 s to x 0.467, with a slight overshoot from the easeOutBack curve.
		// Its 9%-wide inset then spans 0.467 to 0.557 of the width.
		backbtn.transform.position = new Vector3(1.467f,0,0.1f);
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("x",0.467f,"time",0.8f,"delay",0.6f,"easeType","easeOutBack"));
		
		// The slider sits at x 0, so each icon's x, set before parenting, is also its offset
		// within the slider. The slider's position is changed only in Update.
		sliderpage = new GameObject();
		sliderpage.transform.position = new Vector3(0,0,0.2f);
		sliderpage.name = "slider";
		
		icon1 = GameObject.Find("icon1").guiTexture;
		// Icons are square in pixels because both inset sizes use Screen.width. At 20% of the
		// width each, five of them span the screen.
		icon1.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon1.transform.position = new Vector3(0.1f,0.29f,0.1f);
		// Parenting happens after the icon is positioned. Because the slider is still at the
		// origin in x, the icon keeps the x it was just given.
		icon1.transform.parent = sliderpage.transform;
		
		icon2 = GameObject.Find("icon2").guiTexture;
		icon2.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon2.transform.position = new Vector3(0.3f,0.29f,0.1f);
		icon2.transform.parent = sliderpage.transform;
			lock2=GameObject.Find("lock2").guiTexture;
			// Each lock overlay is 8% of the width wide and 12% of the width tall. Its depth of
			// 0.2 draws it above its icon at 0.1.
			lock2.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
			lock2.transform.position = new Vector3(0.1f,0,0.2f);
		// As a child of the icon, the lock moves with that icon when the slider scrolls.
		lock2.transform.parent = icon2.transform;
		// The overlay is shown only while icon2 is locked. The same pattern below uses index N-1
		// for lockN.
		lock2.gameObject.SetActive(locks[1]);
		
		icon3 = GameObject.Find("icon3").guiTexture;
		icon3.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);		
		// This x is 0.19 past icon2 rather than 0.2, so icon2 (0.30 to 0.50) and icon3 (0.49 to
		// 0.69) overlap by one hundredth of the screen width. This matters for the press hit tests
		// in Update.
		icon3.transform.position = new Vector3(0.49f,0.29f,0.1f);
		icon3.transform.parent = sliderpage.transform;
		lock3=GameObject.Find("lock3").guiTexture;
		lock3.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock3.transform.position = new Vector3(0.1f,0,0.2f);
		lock3.transform.parent = icon3.transform;
		lock3.gameObject.SetActive(locks[2]);
		
		icon4 = GameObject.Find("icon4").guiTexture;
		icon4.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon4.transform.position = new Vector3(0.69f,0.29f,0.1f);
		icon4.transform.parent = sliderpage.transform;
		lock4=GameObject.Find("lock4").guiTexture;
		lock4.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock4.transform.position = new Vector3(0.1f,0,0.2f);	
		lock4.transform.parent = icon4.transform;
		lock4.gameObject.SetActive(locks[3]);

		
		icon5 = GameObject.Find("icon5").guiTexture;
		icon5.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon5.transform.position = new Vector3(0.89f,0.29f,0.1f);	
		icon5.transform.parent = sliderpage.transform;	
		lock5=GameObject.Find("lock5").guiTexture;
		lock5.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock5.transform.position = new Vector3(0.1f,0,0.2f);
		lock5.transform.parent = icon5.transform;
		lock5.gameObject.SetActive(locks[4]);
		
		icon6 = GameObject.Find("icon6").guiTexture;
		icon6.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon6.transform.position = new Vector3(1.09f,0.29f,0.1f);
		icon6.transform.parent = sliderpage.transform;
		lock6=GameObject.Find("lock6").guiTexture;
		lock6.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock6.transform.position = new Vector3(0.1f,0,0.2f);
		lock6.transform.parent = icon6.transform;
		lock6.gameObject.SetActive(locks[5]);
		
		icon7 = GameObject.Find("icon7").guiTexture;
		icon7.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon7.transform.position = new Vector3(1.29f,0.29f,0.1f);
		icon7.transform.parent = sliderpage.transform;
		lock7=GameObject.Find("lock7").guiTexture;
		lock7.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock7.transform.position = new Vector3(0.1f,0,0.2f);
		lock7.transform.parent = icon7.transform;
		lock7.gameObject.SetActive(locks[6]);
		
		icon8 = GameObject.Find("icon8").guiTexture;
		icon8.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon8.transform.position = new Vector3(1.49f,0.29f,0.1f);
		icon8.transform.parent = sliderpage.transform;
		lock8=GameObject.Find("lock8").guiTexture;
		lock8.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock8.transform.position = new Vector3(0.1f,0,0.2f);
		lock8.transform.parent = icon8.transform;
		lock8.gameObject.SetActive(locks[7]);
		
		icon9 = GameObject.Find("icon9").guiTexture;
		icon9.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon9.transform.position = new Vector3(1.69f,0.29f,0.1f);
		icon9.transform.parent = sliderpage.transform;
		lock9=GameObject.Find("lock9").guiTexture;
		lock9.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock9.transform.position = new Vector3(0.1f,0,0.2f);
		lock9.transform.parent = icon9.transform;
		lock9.gameObject.SetActive(locks[8]);
		
		icon10 = GameObject.Find("icon10").guiTexture;
		icon10.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon10.transform.position = new Vector3(1.89f,0.29f,0.1f);
		icon10.transform.parent = sliderpage.transform;
		lock10=GameObject.Find("lock10").guiTexture;
		lock10.pixelInset=new Rect(0,0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock10.transform.position = new Vector3(0.1f,0,0.2f);
		lock10.transform.parent = icon10.transform;
		lock10.gameObject.SetActive(locks[9]);
		
		icon11 = GameObject.Find("icon11").guiTexture;
		icon11.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon11.transform.position = new Vector3(2.09f,0.29f,0.1f);
		icon11.transform.parent = sliderpage.transform;
		lock11=GameObject.Find("lock11").guiTexture;
		lock11.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock11.transform.position = new Vector3(0.1f,0,0.2f);
		lock11.transform.parent = icon11.transform;
		lock11.gameObject.SetActive(locks[10]);
		
		icon12 = GameObject.Find("icon12").guiTexture;
		icon12.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon12.transform.position = new Vector3(2.29f,0.29f,0.1f);
		icon12.transform.parent = sliderpage.transform;
		lock12=GameObject.Find("lock12").guiTexture;
		lock12.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock12.transform.position = new Vector3(0.1f,0,0.2f);
		lock12.transform.parent = icon12.transform;
		lock12.gameObject.SetActive(locks[11]);
		
		icon13 = GameObject.Find("icon13").guiTexture;
		icon13.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon13.transform.position = new Vector3(2.49f,0.29f,0.1f);
		icon13.transform.parent = sliderpage.transform;
		lock13=GameObject.Find("lock13").guiTexture;
		lock13.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock13.transform.position = new Vector3(0.1f,0,0.2f);
		lock13.transform.parent = icon13.transform;
		lock13.gameObject.SetActive(locks[12]);
		
		icon14 = GameObject.Find("icon14").guiTexture;
		icon14.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon14.transform.position = new Vector3(2.69f,0.29f,0.1f);
		icon14.transform.parent = sliderpage.transform;
		lock14=GameObject.Find("lock14").guiTexture;
		lock14.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock14.transform.position = new Vector3(0.1f,0,0.2f);
		lock14.transform.parent = icon14.transform;
		lock14.gameObject.SetActive(locks[13]);
		
		icon15 = GameObject.Find("icon15").guiTexture;
		icon15.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon15.transform.position = new Vector3(2.89f,0.29f,0.1f);
		icon15.transform.parent = sliderpage.transform;
		lock15=GameObject.Find("lock15").guiTexture;
		lock15.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock15.transform.position = new Vector3(0.1f,0,0.2f);
		lock15.transform.parent = icon15.transform;
		lock15.gameObject.SetActive(locks[14]);
		
		icon16 = GameObject.Find("icon16").guiTexture;
		icon16.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon16.transform.position = new Vector3(3.09f,0.29f,0.1f);
		icon16.transform.parent = sliderpage.transform;
		lock16=GameObject.Find("lock16").guiTexture;
		lock16.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock16.transform.position = new Vector3(0.1f,0,0.2f);
		lock16.transform.parent = icon16.transform;
		lock16.gameObject.SetActive(locks[15]);
		
		icon17 = GameObject.Find("icon17").guiTexture;		
		icon17.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon17.transform.position = new Vector3(3.29f,0.29f,0.1f);
		icon17.transform.parent = sliderpage.transform;
		lock17=GameObject.Find("lock17").guiTexture;
		lock17.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock17.transform.position = new Vector3(0.1f,0,0.2f);
		lock17.transform.parent = icon17.transform;
		lock17.gameObject.SetActive(locks[16]);
		
		icon18 = GameObject.Find("icon18").guiTexture;
		icon18.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon18.transform.position = new Vector3(3.49f,0.29f,0.1f);
		icon18.transform.parent = sliderpage.transform;
		lock18=GameObject.Find("lock18").guiTexture;
		lock18.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock18.transform.position = new Vector3(0.1f,0,0.2f);
		lock18.transform.parent = icon18.transform;
		lock18.gameObject.SetActive(locks[17]);
		
		icon19 = GameObject.Find("icon19").guiTexture;		
		icon19.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon19.transform.position = new Vector3(3.69f,0.29f,0.1f);
		icon19.transform.parent = sliderpage.transform;
		lock19=GameObject.Find("lock19").guiTexture;
		lock19.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock19.transform.position = new Vector3(0.1f,0,0.2f);
		lock19.transform.parent = icon19.transform;
		lock19.gameObject.SetActive(locks[18]);
		
		icon20 = GameObject.Find("icon20").guiTexture;
		icon20.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		icon20.transform.position = new Vector3(3.89f,0.29f,0.1f);
		icon20.transform.parent = sliderpage.transform;
		lock20=GameObject.Find("lock20").guiTexture;
		lock20.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock20.transform.position = new Vector3(0.1f,0,0.2f);
		lock20.transform.parent = icon20.transform;
		lock20.gameObject.SetActive(locks[19]);
		
		icon21 = GameObject.Find("icon21").guiTexture;
		icon21.pixelInset=new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
		// At the slider's lowest x of -3.35, this icon sits at 4.09 - 3.35 = 0.74 of the screen
		// width. At the highest x of -0.013, icon1 sits at 0.087.
		icon21.transform.position = new Vector3(4.09f,0.29f,0.1f);
		icon21.transform.parent = sliderpage.transform;
		lock21=GameObject.Find("lock21").guiTexture;
		lock21.pixelInset=new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
		lock21.transform.position = new Vector3(0.1f,0,0.2f);
		lock21.transform.parent = icon21.transform;
		lock21.gameObject.SetActive(locks[20]);
	}
	
	/// <summary>
	/// Each frame runs three steps in order: move the slider, handle a release, then handle a
	/// press. A press and a release reported in the same frame therefore apply the release to the
	/// older state, and the new press state lasts until the next release.
	/// </summary>
	void Update()
	{
		// Drag branch: the slider follows the pointer's horizontal motion since the previous
		// frame.
		if(mousedown)
		{
			finx=Input.mousePosition.x;
			// diff is measured from the previous frame's x, because inix is overwritten on the
			// next line. For example, a pointer moving from 400 to 450 pixels gives diff 50 and
			// outspeed 0.05, which shifts the row by 5% of the screen width.
			diff=finx-inix;
			inix=finx;
			outspeed=diff*0.001f;
			// This prints the position stored on the previous frame, because sliderpos is
			// refreshed only on the next line.
			print("slider val::"+sliderpos.x);
			
			sliderpos=sliderpage.transform.position;
			sliderpos.x+=outspeed;
			// The slider stays between -3.35 and -0.013. At -3.35 the last icon is in view; at
			// -0.013 the first icon sits at 0.087. On the first frame after Start the slider is at
			// 0, so this clamp moves the row 0.013 to the left.
			if(sliderpos.x<-3.35f)
			{
				sliderpos.x=-3.35f;
			}
			if(sliderpos.x>-0.013f)
			{
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;
			// Only a single frame with more than 5 pixels of motion cancels the pending selection.
			// A slow drag of 4 pixels per frame over 30 frames moves 120 pixels and still counts
			// as a tap.
			if (diff > 5 || diff < -5)
			{
				directclick = false;
			}
		}
		else
		{
			// Coast branch: the last drag speed continues and shrinks geometrically each frame.
			sliderpos=sliderpage.transform.position;
			// The speed is reduced before it is applied. From outspeed 0.05 the steps are 0.045,
			// 0.0405 and so on, adding up to 0.05 × 9 = 0.45 screen widths of glide unless a clamp
			// stops the slider first.
			outspeed*=0.9f;
			sliderpos.x+=outspeed;
			if(sliderpos.x<-3.35f)
			{
				sliderpos.x=-3.35f;
			}
			if(sliderpos.x>-0.013f)
			{
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;
		}
			
		// This runs after the movement step, so the final frame's motion has already been counted
		// before directclick is read.
		if(Input.GetMouseButtonUp(0))
		{
			mousedown=false;
			// A selection needs both a press on an icon and no drag frame beyond 5 pixels since
			// that press.
			if (directclick) {
					// Icon1 has no lock check, so it always loads when tapped.
					if (clickedon == "icon1") {
							// The level number is stored in a static field before the scene
							// change, so it is still available in the "upgrade" scene.
							GameController.leveltoload = 1;
							Application.LoadLevel ("upgrade");
					}
					// For a locked icon the condition fails, nothing loads, and the reset below
					// simply clears the selection.
					if (clickedon == "icon2" && !locks [1]) {
							GameController.leveltoload = 2;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon3" && !locks [2]) {
							GameController.leveltoload = 3;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon4" && !locks [3]) {
							// Icon numbers and level numbers diverge from here on. Icon4 loads 5,
							// icon7 loads 9, icon10 loads 13, and icon13 loads 17; icons 14 to 21
							// then load 18 to 25 in order.
							GameController.leveltoload = 5;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon5" && !locks [4]) {
							GameController.leveltoload = 6;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon6" && !locks [5]) {
							GameController.leveltoload = 7;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon7" && !locks [6]) {
							GameController.leveltoload = 9;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon8" && !locks [7]) {
							GameController.leveltoload = 10;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon9" && !locks [8]) {
							GameController.leveltoload = 11;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon10" && !locks [9]) {
							GameController.leveltoload = 13;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon11" && !locks [10]) {
							GameController.leveltoload = 14;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon12" && !locks [11]) {
							GameController.leveltoload = 15;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon13" && !locks [12]) {
							GameController.leveltoload = 17;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon14" && !locks [13]) {
							GameController.leveltoload = 18;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon15" && !locks [14]) {
							GameController.leveltoload = 19;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon16" && !locks [15]) {
							GameController.leveltoload = 20;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon17" && !locks [16]) {
							GameController.leveltoload = 21;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon18" && !locks [17]) {
							GameController.leveltoload = 22;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon19" && !locks [18]) {
							GameController.leveltoload = 23;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon20" && !locks [19]) {
							GameController.leveltoload = 24;
							Application.LoadLevel ("upgrade");
					}
					if (clickedon == "icon21" && !locks [20]) {
							GameController.leveltoload = 25;
							Application.LoadLevel ("upgrade");
					}
			}
			// The reset runs whether or not a level was chosen, including after a LoadLevel call
			// above. "none" matches no icon name, so a later release without a fresh press on an
			// icon selects nothing.
			directclick = false;
			clickedon = "none";
		}
			
		// Hit tests run only on the frame the button goes down. The pointer position at release is
		// not checked again.
		if(Input.GetMouseButtonDown(0))
		{
				// The back button acts on press, not on release. The remaining checks in this
				// block still run during this frame.
				if(backbtn.GetScreenRect().Contains(Input.mousePosition)) {
					Application.LoadLevel ("menupage");
				}
			
			// Only a press between 20% and 75% of the screen height starts a drag. Seeding inix
			// here makes the first drag frame measure motion from the press point.
			if (Input.mousePosition.y / Screen.height > 0.2f && Input.mousePosition.y / Screen.height < 0.75f) {
					mousedown = true;
					inix = Input.mousePosition.x;
			}
				// GetScreenRect reflects each icon's current scrolled position. The tests are
				// independent ifs, so where two rectangles overlap the later icon wins: a press at
				// 0.495 of the width selects icon3, not icon2.
				if(icon1.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon1";				
						directclick=true;
				}
				if(icon2.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon2";				
						directclick=true;
				}
			
				if(icon3.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon3";				
						directclick=true;
				}
			
				if(icon4.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon4";				
						directclick=true;
				}
			
				if(icon5.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon5";				
						directclick=true;
				}
			
				if(icon6.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon6";				
						directclick=true;
				}
			
				if(icon7.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon7";				
						directclick=true;
				}
			
			if(icon8.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon8";				
						directclick=true;
				}
			
				if(icon9.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon9";				
						directclick=true;
				}
			
				if(icon10.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon10";				
						directclick=true;
				}
			
				if(icon11.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon11";				
						directclick=true;
				}
			
				if(icon12.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon12";				
						directclick=true;
				}
			
				if(icon13.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon13";				
						directclick=true;
				}
			
				if(icon14.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon14";				
						directclick=true;
				}
			
				if(icon15.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon15";				
						directclick=true;
				}
			
				if(icon16.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon16";				
						directclick=true;
				}
			
				if(icon17.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon17";				
						directclick=true;
				}
			
				if(icon18.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon18";				
						directclick=true;
				}
			
				if(icon19.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon19";				
						directclick=true;
				}
			
				if(icon20.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon20";				
						directclick=true;
				}
				// Icon21 is tested last, so it would win any overlap with icon20.
				if(icon21.GetScreenRect().Contains(Input.mousePosition)) {
						clickedon="icon21";				
						directclick=true;
				}
		}
	}
}
