// The game's scenes, built in code in place of the engine's scene files: blank placeholder objects
// under the names the scripts look up, the scripts on them and their inspector fields set.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Host.Begin installs Build as Engine.SceneBuilder, and Engine.Load calls it after marking the old
/// scene's objects destroyed and before running Start on the new scripts, so every object made here
/// is ready by the end of the frame that asked for the scene.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		// This line is printed first and is printed for every name, so a name that matches no
		// branch leaves an empty scene with only this line to show for it.
		Console.WriteLine("scene " + name);
		int level;
		// For "level12", Substring(5) is "12" and Level(12) runs. "level" alone or "levelx" fails
		// TryParse and falls through the other branches. "LevelComplete" starts with a capital L,
		// so it never reaches this test's true side.
		if (name.StartsWith("level") && int.TryParse(name.Substring(5), out level)) Level(level);
		else if (name == "menupage") Menu();
		else if (name == "chapterselection") Selection();
		else if (name == "upgrade") Shop();
		else if (name == "store") Store();
		else if (name == "setting") Settings();
		else if (name == "factspage") Facts();
		else if (name == "LevelComplete") { CompletePage(); Sounds(); new GameObject("opener").AddComponent<Opener>().open = () => levelcompleteScript.me.showPage(); }
		else if (name == "LevelFail") { FailPage(); Sounds(); new GameObject("opener").AddComponent<Opener>().open = () => LevelFailScript.me.showpage(); }
		else if (name == "GamePlay") new GameObject("GamePlay").AddComponent<GamePlay>();
		else if (name == "testing") { Camera("Main Camera"); Camera("Camera"); new GameObject("testing").AddComponent<testing>(); }
		else if (name == "Menukk") Menu3D();
	}

	/// <summary>The blank assets that the scripts load by name.</summary>
	public static void AddPrefabs()
	{
		GameObject arrow = new GameObject("arr");
		// Physics skips kinematic bodies, so the arrow template never falls on its own.
		arrow.AddComponent<Rigidbody>().isKinematic = true;
		arrow.AddComponent<Collider>().size = new Vector3(0.05f, 0.05f, 0.05f);
		// Resources.Add takes the template back out of the scene list, so it neither steps nor
		// collides; only what is made from it takes part.
		Resources.Add("arr", arrow);
		GameObject jar = Body("jar", Vector3.zero, new Vector3(2, 3, 2));
		jar.AddComponent<bottleBlastScript>();
		Resources.Add("jar", jar);
		Resources.Add("bottleBlast_brown", new GameObject("bottleBlast_brown"));
	}

	static GUITexture Gui(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		// With a zero x and y scale, GetScreenRect adds no width or height, so the rectangle's
		// size comes from pixelInset alone.
		g.transform.localScale = new Vector3(0, 0, 1);
		return g.AddComponent<GUITexture>();
	}

	static GUITexture Black(string name, Transform parent = null)
	{
		GUITexture t = Gui(name, parent);
		// Alpha 0 makes the cover fully clear until a script raises it; the show command prints it
		// with alpha 0.
		t.color = new Color(0, 0, 0, 0);
		return t;
	}

	static GUIText Text(string name, string text = "")
	{
		GUIText t = new GameObject(name).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static AudioSource Speaker(string name, string clip = null)
	{
		AudioSource source = new GameObject(name).AddComponent<AudioSource>();
		// Without a clip, AudioSource.Play prints nothing.
		if (clip != null) source.clip = new AudioClip(clip);
		return source;
	}

	/// <summary>
	/// Camera.main returns the first enabled camera in scene order, so in the testing scene it is
	/// "Main Camera", which is built before "Camera".
	/// </summary>
	static Camera Camera(string name) { return new GameObject(name).AddComponent<Camera>(); }

	static GameObject Body(string name, Vector3 position, Vector3 size, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = position;
		// The collider is an unturned box of this size centred on the position, in world units.
		g.AddComponent<Collider>().size = size;
		return g;
	}

	static void Menu()
	{
		foreach (string n in new[] { "menubg", "title_archery", "title_3d", "play_glow", "play_btn", "settings_btn", "store_btn", "leader", "achive" })
			Gui(n);
		Gui("moregames_btn").gameObject.AddComponent<AnimateMG>();
		GUITexture shine = Gui("shine");
		// Traced through GetScreenRect at 1280x720, w is 0.99*1280 = 1267.2 and h is 720, giving a
		// rectangle at x 6.4, y 0 that is 1267.2 by 720.
		shine.transform.position = new Vector3(0.5f, 0.5f, 0.05f);
		shine.transform.localScale = new Vector3(0.99f, 1, 1);
		shine.gameObject.AddComponent<fadetween>().delaytime = 2f;
		GameObject particles = new GameObject("particles");
		// Inactive objects are left out of physics, script calls and the show listing, but the
		// component can still be handed to the script.
		particles.SetActive(false);
		new GameObject("MenuScript").AddComponent<MenuScript>().particles = particles.AddComponent<ParticleSystem>();
		Speaker("menusounds").gameObject.AddComponent<MenuSounds>().menusdloop = new AudioClip("menuloop");
	}

	static void Menu3D()
	{
		GUITexture black = Black("blackimg");
		black.color = new Color(0, 0, 0, 1);
		// The inset alone gives this cover the full 1280x720 size, and alpha 1 makes it opaque.
		black.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		Menukk menu = new GameObject("Menukk").AddComponent<Menukk>();
		menu.blackimg = black.gameObject;
		menu.title = new GameObject("title");
		menu.title3d = new GameObject("title3d");
		menu.playbtn = new GameObject("playbtn");
		menu.storebtn = new GameObject("storebtn");
		menu.moregamesbtn = new GameObject("moregamesbtn");
		menu.settingsbtn = new GameObject("settingsbtn");
		menu.acivbtn = new GameObject("acivbtn");
		menu.leadbtn = new GameObject("leadbtn");
		menu.adfreebtn = new GameObject("adfreebtn");
	}

	static void Selection()
	{
		foreach (string n in new[] { "loading..", "background", "leftcurton", "rightcurton", "backbtn" }) Gui(n);
		for (int i = 1; i <= 21; i++) Gui("icon" + i);
		// Locks start at 2, so icon1 has no lock: 21 icons and 20 locks.
		for (int i = 2; i <= 21; i++) Gui("lock" + i);
		new GameObject("Chapterselection").AddComponent<Chapterselection>();
	}

	static void Shop()
	{
		GUITexture background = Gui("upgradebg");
		// Each i makes three textures, for example boww3, bow03 and bowinfo3.
		for (int i = 1; i <= 6; i++) { Gui("boww" + i); Gui("bow0" + i); Gui("bowinfo" + i); }
		foreach (string n in new[] { "available_txt", "cost", "buybtn", "equip", "equiped", "nextbtn", "store_btn", "homebtn", "loading.." })
			Gui(n);
		Text("bowcost");
		Text("money");
		Text("statustext");
		new GameObject("bowupgrade").AddComponent<bowupgradeScript>().background = background;
	}

	static void Store()
	{
		foreach (string n in new[] { "storebg", "noadd", "unlockbows", "levelunlock", "buyNoAds", "buyAllBows", "buyAllBowsLevels", "homebtn", "moregames_btn" })
			Gui(n);
		new GameObject("StoreScript").AddComponent<StoreScript>();
	}

	static void Settings()
	{
		settingsController s = new GameObject("settings").AddComponent<settingsController>();
		s.bg = Gui("bg");
		s.title = Gui("title");
		s.glow = Gui("glow");
		s.bookbg = Gui("bookbg");
		s.bribevia_title = Gui("bribevia_title");
		s.copyrights = Gui("copyrights");
		s.backbtn = Gui("backbtn");
		s.fb = Gui("fb");
		s.promobtn = Gui("promobtn");
		s.promobtn.pixelInset = new Rect(0, 0, 256, 96);
		// The rectangle is at x 512, y -720 and is 96 high, so its bottom edge is at -624. That is
		// at or below 0, so the show command skips it as off screen.
		s.promobtn.transform.position = new Vector3(0.4f, -1f, 2f);
		foreach (string n in new[] { "resetbtn", "popupbg", "yesbtn", "nobtn", "soundoff", "soundon" }) Gui(n);
		Black("lc_bg_black");
	}

	static void Facts()
	{
		new GameObject("factsbg").AddComponent<LoadingTextureFit>().img = Gui("factsbg_img");
		Factspage page = new GameObject("Factspage").AddComponent<Factspage>();
		// The index is zero-based, so the first entry of FACTS_STR becomes fact1.
		page.factsarr = Factspage.FACTS_STR.Select((fact, i) => Text("fact" + (i + 1), fact).gameObject).ToArray();
		foreach (GameObject fact in page.factsarr) fact.SetActive(false);
	}

	/// <summary>The sound objects that the level scripts find: soundclipps, soundbg and the beep.</summary>
	static void Sounds()
	{
		soundcontroller sc = Speaker("soundclipps").gameObject.AddComponent<soundcontroller>();
		sc.menumiddle = new AudioClip("menumiddle");
		sc.levelcompletesound = new AudioClip("levelcomplete");
		sc.levelfailsound = new AudioClip("levelfail");
		sc.bowpullsound = new AudioClip("bowpull");
		sc.bowreleasesound = new AudioClip("bowrelease");
		sc.arrowhitsound = new AudioClip("arrowhit");
		sc.bottleblastsound = new AudioClip("bottleblast");
		sc.potblast = new AudioClip("potblast");
		Speaker("soundbg").gameObject.AddComponent<soundcontrollerBG>().soundbg = new AudioClip("bgmusic");
		// This is the only speaker built here with a clip, so its Play prints "audio: play beep"
		// while the volume is above 0.
		Speaker("beep", "beep").gameObject.AddComponent<beepcontrol>();
	}

	static void CompletePage()
	{
		Transform page = new GameObject("levelcomplete").AddComponent<levelcompleteScript>().transform;
		// Parenting the button under the page means Kill and Engine.Remove reach it through the
		// page's children.
		Gui("home_btn", page);
		foreach (string n in new[] { "score_text", "bonusscore_text", "totalscore_text", "timeplayer_text", "coinsearned_text" }) Text(n);
		foreach (string n in new[] { "nextbtn_texture", "fbinvite", "moregames_btn", "store_btn", "achive", "lc_main" }) Gui(n);
		Black("lc_bg_black");
	}

	static void FailPage()
	{
		Transform page = new GameObject("levelfail").AddComponent<LevelFailScript>().transform;
		Gui("home_btn", page);
		Black("lf_bg_black");
		foreach (string n in new[] { "lf_main", "tryagnbtn", "moregameslf", "store_btn" }) Gui(n);
	}

	/// <summary>A level: the play rig, the HUD and pause screen, the result pages, and the targets,
	/// jars and fan, or in bonus levels the jar spawners.</summary>
	static void Level(int n)
	{
		// Levels 4, 8, 12 and 16 are bonus levels; level 20 is not, so it gets targets and jars.
		bool bonus = n == 4 || n == 8 || n == 12 || n == 16;
		Camera cam = Camera("Main Camera");
		cam.transform.position = new Vector3(0, 19.5f, 0);
		GameObject bow = new GameObject("bowarrow1");
		// The bow is parented before its position is set.
		bow.transform.parent = cam.transform;
		bow.transform.position = new Vector3(0.4f, 19f, 1.5f);
		Animator hand = bow.AddComponent<Animator>();
		hand.states["handUp"] = "Base Layer.bowShaking";
		hand.states["handDown"] = "Base Layer.handDownAnim";
		hand.states["makeReady"] = "Base Layer.idle";
		// SetBool with either makeReady or wrongShoot moves the animator to the same idle state.
		hand.states["wrongShoot"] = "Base Layer.idle";
		bow.AddComponent<BowSwitcher>();
		// These child names are the ones BowSwitcher.switchTo looks up, bow1 to bow6.
		for (int i = 1; i <= 6; i++) new GameObject("bow" + i).transform.parent = bow.transform;
		GameObject arrow = new GameObject("arr");
		arrow.transform.parent = bow.transform;
		arrow.transform.position = new Vector3(0.4f, 19f, 1.8f);
		GameObject point = new GameObject("targetPoint");
		point.transform.parent = cam.transform;
		// The aim point is 30 units ahead of the camera, at the z of the target row.
		point.transform.position = new Vector3(0, 19.5f, 30f);
		new GameObject("MoveAim");

		Sounds();
		foreach (string g in new[] { "PauseButton", "PauseBg", "closebtn", "homebtn", "resetbtn", "moregamesbtn", "timebg", "arrowcountimg" }) Gui(g);
		Text("TimerText");
		Text("arrowcount");
		if (n == 1) Gui("helppopup");
		new GameObject("Score").AddComponent<TextMesh>().transform.parent = new GameObject("ScoreClip").transform;
		// Every level gets the fail page; only non-bonus levels get CompletePage, and bonus levels
		// build their own page below.
		FailPage();

		if (bonus)
		{
			Transform page = new GameObject("bonuslevelcomplete").AddComponent<BonusLevelComplete>().transform;
			Black("lc_bg_black", page);
			Gui("bonus_lc_bg", page);
			Gui("bonus_nextbtn", page);
			// These GUIText names match three of CompletePage's text names; a bonus level never
			// builds both.
			foreach (string t in new[] { "score_text", "totalscore_text", "coinsearned_text" }) Text(t);
			new GameObject("jargen").AddComponent<GenerateJarScript>().transform.position = new Vector3(0, 23, 30);
			GenerateJarScript_1side right = new GameObject("jargen_right").AddComponent<GenerateJarScript_1side>();
			right.rightside = true;
			right.transform.position = new Vector3(27, 16, 30);
		}
		else
		{
			CompletePage();
			for (int i = 0; i < 6; i++) Target(i);
			for (int i = 0; i < 14; i++)
				Body("jar", new Vector3(-21 + 7 * (i % 7), i < 7 ? 14 : 25, 30), new Vector3(2, 3, 2)).AddComponent<bottleBlastScript>();
			GameObject fan = Body("fan", new Vector3(30, 25, 30), new Vector3(4, 4, 1));
			fan.AddComponent<bottleBlastScript>();
			fan.AddComponent<fanRotatScript>().axis = "z";
			// The wide box at z 60 stops any falling body that passes the target row at z 30, and
			// both objects then get OnCollisionEnter.
			Body("backstop", new Vector3(0, 19.5f, 60), new Vector3(400, 200, 2)).AddComponent<GarbageCollision>();
		}
		GameObject controller = new GameObject("GameController");
		controller.AddComponent<GameController>();
		controller.AddComponent<StatusCheck>();
	}

	/// <summary>Five targets stand in a row at y 19.5; the sixth moves to and fro right of them.</summary>
	static void Target(int i)
	{
		// Targets 1 to 5 stand at x -20, -10, 0, 10 and 20; target 6 starts at x 44.
		Vector3 at = new Vector3(i < 5 ? -20 + 10 * i : 44, 19.5f, 30);
		GameObject stand = new GameObject("target" + (i + 1));
		stand.transform.position = at;
		stand.AddComponent<Animator>().states["FallDown"] = "Base Layer.fallDown";
		Body("Goal", at, new Vector3(8, 8, 0.5f), stand.transform).AddComponent<TargetAimScript>();
		new GameObject("campoint").transform.parent = stand.transform;
		// The camera point sits 1 above and 8 nearer than the target; for target3 that is (0,
		// 20.5, 22).
		stand.transform.FindChild("campoint").position = at + new Vector3(0, 1, -8);
		// Only the sixth target gets a mover.
		if (i < 5) return;
		MovingObjScript mover = stand.AddComponent<MovingObjScript>();
		mover.startx = 44;
		mover.endx = 28;
		mover.speed = 3;
	}
}

/// <summary>Scene scaffolding for the debug scenes LevelComplete and LevelFail: opens their page
/// on the first frame.</summary>
public class Opener : MonoBehaviour
{
	public Action open;
	void Update()
	{
		// Update runs only once this object is started and active; open is cleared after the call,
		// so the page opens a single time.
		if (open != null) open();
		open = null;
	}
}
