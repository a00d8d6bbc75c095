/*
 * Plays each scene of the game through Play and checks what it reports. Each test opens a scene in
 * a using block, sometimes with saved values given as "key=value" strings or with an action that
 * sets GameController fields. It then drives the scene with taps, drags, waits and shots, and
 * asserts on the returned log text ("scene …", "ads: …", "audio: …", "billing: …") and on objects
 * read through Play.Get and Play.Text. GameController statics and PlayerPrefs are read straight
 * after actions, so each check depends on the steps before it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>One short test for each part of the game, played through the example host.</summary>
public class FeatureTests
{
	[Fact]
	public void MainMenuIntroAdAndButtons()
	{
		// Maps a button name to the log line its tap must produce. Each button gets a fresh Play,
		// so a scene change caused by one tap cannot affect the next button.
		var buttons = new Dictionary<string, string> {
			{ "play_btn", "scene chapterselection" }, { "settings_btn", "scene setting" }, { "store_btn", "scene store" },
			{ "leader", "ads: ShowLeaderBoard LEADERBOARD_ID_1 AllTime" }, { "achive", "ads: ShowAchievements" },
			{ "moregames_btn", "ads: ShowMoreGames" } };
		foreach (var button in buttons)
			using (Play play = new Play("menupage"))
			{
				Assert.Contains("ads: ShowAd MENU", play.All);
				// After three seconds the title's intro move has ended at x 0.22.
				play.Do("wait 3");
				Assert.Equal(0.22f, Play.Get("title_archery").transform.position.x, 3);
				Assert.Contains(button.Value, play.Tap(button.Key));
			}
	}

	[Fact]
	public void MenuMusicPulseFadeAndThe3DIntro()
	{
		using (Play play = new Play("menupage"))
		{
			Transform more = Play.Get("moregames_btn").transform;
			GUITexture shine = Play.Get("shine").guiTexture;
			float biggest = 0, faintest = 1, brightest = 0;
			// 270 steps of 0.01 seconds sample about 2.7 seconds, long enough to catch the
			// button's pulse and the shine's full fade range.
			for (int i = 0; i < 270; i++)
			{
				play.Do("wait 0.01");
				biggest = System.Math.Max(biggest, more.localScale.x);
				faintest = System.Math.Min(faintest, shine.color.a);
				brightest = System.Math.Max(brightest, shine.color.a);
			}
			// The pulse peaks at a scale of 0.02 and returns to 0. The shine's alpha swings
			// between about 0.01 and 1.
			Assert.Equal(0.02f, biggest, 3);
			Assert.Equal(0f, more.localScale.x, 3);
			Assert.Equal(0.01f, faintest, 2);
			Assert.Equal(1f, brightest, 2);
			// About 9.7 seconds in all have now passed, and the menu loop has been started twice
			// by then.
			play.Do("wait 7");
			Assert.Equal(2, Play.Count(play.All, "audio: play menuloop"));
		}
		using (Play play = new Play("factspage"))
			Assert.Equal(new Rect(0, 0, 1280, 720), Play.Get("factsbg_img").guiTexture.GetScreenRect());
		using (Play play = new Play("Menukk"))
		{
			// This menu shows no ad on load, and exactly one in its first 2.5 seconds. The
			// more-games button is still away from scale 1 at that point.
			Assert.DoesNotContain("ads:", play.All);
			Assert.Equal(1, Play.Count(play.Do("wait 2.5"), "ads: ShowAd MENU"));
			Assert.NotEqual(1f, Play.Get("moregamesbtn").transform.localScale.x);
			// One second later the intro has settled: the title is at x 0, the settings button is
			// at y -2.35, and the black cover has faded to alpha 0.
			play.Do("wait 1");
			Assert.Equal(0f, Play.Get("title").transform.position.x, 3);
			Assert.Equal(-2.35f, Play.Get("settingsbtn").transform.position.y, 3);
			Assert.Equal(0f, Play.Get("blackimg").guiTexture.color.a, 3);
		}
	}

	[Fact]
	public void LevelSelectionOpensTheSavedIconsOnly()
	{
		// With archerylocks=3, icons 1 to 3 are open and icon 4 keeps its lock, so tapping icon 4
		// loads nothing.
		using (Play play = new Play("chapterselection", "archerylocks=3"))
		{
			Assert.False(Play.Get("lock3").activeInHierarchy);
			Assert.True(Play.Get("lock4").activeInHierarchy);
			Assert.DoesNotContain("scene", play.Tap("icon4"));
			float before = Play.Get("icon1").transform.position.x;
			// A 300-pixel drag to the left scrolls the icons more than 0.2 left and is not taken
			// as a tap. The lock stays aligned with its icon while scrolling.
			Assert.DoesNotContain("scene", play.Do("down 800 360", "move 500 360", "up", "wait 1"));
			Assert.True(Play.Get("icon1").transform.position.x < before - 0.2f);
			Assert.Equal(Play.Get("icon4").guiTexture.GetScreenRect().x, Play.Get("lock4").guiTexture.GetScreenRect().x, 3);
			// Dragging back restores the icons so that icon 3 can be tapped. The chosen icon's
			// number becomes the level to load.
			play.Do("down 500 360", "move 800 360", "up", "wait 1");
			Assert.Contains("scene upgrade", play.Tap("icon3"));
			Assert.Equal(3, GameController.leveltoload);
		}
		// With no saved locks, the back button returns to the main menu after the two-second wait.
		using (Play play = new Play("chapterselection"))
		{
			play.Do("wait 2");
			Assert.Contains("scene menupage", play.Tap("backbtn"));
		}
	}

	[Fact]
	public void BowShopBuysWithSavedMoneyAndEquipsTheBowInTheLevel()
	{
		// With 4000 saved, buying bow 2 leaves 1000, so that bow costs 3000. Bow 3 is then
		// refused, and neither money nor bow3buy changes.
		using (Play play = new Play("upgrade", "archerymoney=4000"))
		{
			Assert.Equal("4000", Play.Text("money"));
			play.Tap("boww2");
			Assert.Equal("AVAILABLE", Play.Text("statustext"));
			play.Tap("buybtn");
			Assert.Equal("PURCHASED", Play.Text("statustext"));
			Assert.Equal("1000", Play.Text("money"));
			Assert.Equal(1000, PlayerPrefs.GetInt("archerymoney"));
			Assert.Equal(1, PlayerPrefs.GetInt("bow2buy"));
			play.Tap("boww3");
			Assert.Equal("NOT  ENOUGH  MONEY", Play.Text("statustext"));
			play.Tap("buybtn");
			Assert.Equal(1000, PlayerPrefs.GetInt("archerymoney"));
			Assert.Equal(0, PlayerPrefs.GetInt("bow3buy"));
			// Going to level 1 and waiting one frame's worth shows the bought bow 2 in place of
			// bow 1.
			Assert.Contains("scene level1", play.Tap("nextbtn"));
			play.Do("wait 0.1");
			Assert.True(Play.Get("bow2").activeInHierarchy);
			Assert.False(Play.Get("bow1").activeInHierarchy);
		}
		using (Play play = new Play("upgrade"))
			Assert.Contains("scene store", play.Tap("store_btn"));
		using (Play play = new Play("upgrade"))
			Assert.Contains("scene menupage", play.Tap("homebtn"));
	}

	[Fact]
	public void PlayingALevelAimsShootsCountsAndPauses()
	{
		using (Play play = new Play("level1"))
		{
			// The level opens paused with its help popup and 8 arrows. One second after closing
			// the popup the clock reads 00:49, and one shot leaves 7 arrows.
			Assert.Equal("8", Play.Text("arrowcount"));
			Assert.True(GameController.gamePaused);
			play.Tap("helppopup");
			play.Do("wait 1");
			Assert.Equal("00:49", Play.Text("TimerText"));
			string shot = play.Shoot(0, 19.5f);
			Assert.Equal(1, Play.Count(shot, "audio: play bowpull"));
			Assert.Contains("audio: play bowrelease", shot);
			Assert.Equal(1, GameController.num_targets);
			Assert.Equal("7", Play.Text("arrowcount"));

			// Pausing mutes the listener and freezes the clock for the three-second wait. Closing
			// the pause restores volume 1. The reset and home buttons are each reached through a
			// new pause.
			play.Tap("PauseButton");
			Assert.True(Play.Get("PauseBg").guiTexture.enabled);
			Assert.Equal(0f, AudioListener.volume);
			Assert.Contains("ads: ShowMoreGames", play.Tap("moregamesbtn"));
			string clock = Play.Text("TimerText");
			play.Do("wait 3");
			Assert.Equal(clock, Play.Text("TimerText"));
			play.Tap("closebtn");
			Assert.False(GameController.gamePaused);
			Assert.Equal(1f, AudioListener.volume);
			play.Tap("PauseButton");
			Assert.Contains("scene level1", play.Tap("resetbtn"));
			play.Tap("PauseButton");
			Assert.Contains("scene menupage", play.Tap("homebtn"));
		}
	}

	[Fact]
	public void HitsScoreBurstAndStick()
	{
		using (Play play = new Play("level2"))
		{
			GameObject stand = Play.Get("target1");
			// A shot with these values hits target1: it scores over 900, plays the fall-down
			// state, removes the Goal child and spawns a bottle blast clone.
			play.Shoot(-20, 19.5f);
			Assert.True(int.Parse(Play.Get("Score").GetComponent<TextMesh>().text) > 900);
			Assert.Equal(Animator.StringToHash("Base Layer.fallDown"), stand.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash);
			Assert.Null(stand.transform.FindChild("Goal"));
			Assert.NotNull(GameObject.Find("bottleBlast_brown(Clone)"));

			int score = GameController.score;
			// This shot adds exactly 500. Count then finds 13 scene object names containing "jar".
			play.Shoot(0, 14);
			Assert.Equal(score + 500, GameController.score);
			Assert.Equal(13, Play.Count(string.Join("\n", System.Linq.Enumerable.Select(Engine.Objects, g => g.name)), "jar"));
			// After this shot two jars are counted and the fan object is gone.
			play.Shoot(30, 25);
			Assert.Equal(2, GameController.num_jars);
			Assert.Null(GameObject.Find("fan"));

			// An arrow that hits the backstop is parented to it and loses its rigidbody, so it
			// stays in place.
			play.Shoot(-40, 19.5f);
			GameObject arrow = GameObject.Find("arr(Clone)");
			Assert.Equal("backstop", arrow.transform.parent.name);
			Assert.Null(arrow.rigidbody);

			// target6 keeps moving on its own, so its x changes within one second.
			Vector3 mover = Play.Get("target6").transform.position;
			play.Do("wait 1");
			Assert.NotEqual(mover.x, Play.Get("target6").transform.position.x);
		}
	}

	[Fact]
	public void WinningSavesOnceUnlocksSubmitsAndOpensTheFacts()
	{
		using (Play play = new Play("level1"))
		{
			play.Tap("helppopup");
			play.Shoot(-20, 19.5f);
			play.Shoot(-10, 19.5f);
			// The third hit ends the level. The end text joins that shot's log with three more
			// seconds of play.
			string end = play.Shoot(0, 14) + play.Do("wait 3");
			int score = GameController.score, bonus = GameController.bonusscore;
			// The bonus is 20 points per second left of 50. For example, a timer of 10 gives (50 -
			// 10) * 20 = 800.
			Assert.Equal((50 - GameController.timer) * 20, bonus);
			Assert.Contains("audio: play levelcomplete", end);
			Assert.Contains("ads: SubmitScore LEADERBOARD_ID_1 " + (score + bonus), end);
			Assert.Contains("ads: UnlockAchievement ACHIEVEMENT_ID_1", end);
			Assert.Contains("ads: ShowAd LEVEL_COMPLETE", end);
			Assert.Equal((score + bonus).ToString(), Play.Text("totalscore_text"));
			// Winning level 1 opens level 2. Money grows by the score without the bonus, while the
			// leaderboard and archeryscore get score plus bonus.
			Assert.Equal(2, PlayerPrefs.GetInt("archerylocks"));
			Assert.Equal(score, PlayerPrefs.GetInt("archerymoney"));
			Assert.Equal(score + bonus, PlayerPrefs.GetInt("archeryscore"));
			Assert.Contains("ads: FBShare", play.Tap("fbinvite"));
			Assert.Contains("ads: ShowAchievements", play.Tap("achive"));
			Assert.Contains("scene factspage", play.Tap("nextbtn_texture"));
			Assert.Equal(2, GameController.leveltoload);
		}
	}

	[Fact]
	public void LosingOnTimeShowsTheFailPageAndItsButtons()
	{
		var buttons = new Dictionary<string, string> {
			{ "tryagnbtn", "scene level1" }, { "store_btn", "scene store" }, { "moregameslf", "ads: ShowMoreGames" } };
		// Waiting 53 seconds after closing the help runs level 1's clock out. The fail sound plays
		// once and the fail ad is shown.
		foreach (var button in buttons)
			using (Play play = new Play("level1"))
			{
				play.Tap("helppopup");
				string end = play.Do("wait 53");
				Assert.Equal(1, Play.Count(end, "audio: play levelfail"));
				Assert.Contains("ads: ShowAd LEVEL_FAIL", end);
				Assert.Contains(button.Value, play.Tap(button.Key));
			}
		using (Play play = new Play("level2"))
		{
			// Level 2 fails after 83 seconds without its help being closed. Its home button is
			// found as a direct child of levelfail and tapped by its texture.
			play.Do("wait 83");
			Assert.Contains("scene menupage", play.Tap(Play.Get("levelfail").transform.FindChild("home_btn").guiTexture));
		}
	}

	[Fact]
	public void BonusLevelRunsFiftySecondsThenAddsTheScore()
	{
		// Starting from the shop with leveltoload set to 4 opens the bonus level paused, with its
		// timer still at 0 after two seconds.
		using (Play play = new Play("upgrade", () => GameController.leveltoload = 4, "archerymoney=100"))
		{
			Assert.Contains("scene level4", play.Tap("nextbtn"));
			Assert.True(GameController.gamePaused);
			play.Do("wait 2");
			Assert.Equal(0, GameController.timer);
			play.Tap("closebtn");
			Assert.False(GameController.gamePaused);
			Assert.NotNull(GameObject.Find("jar"));
			// Four shots at these values score at least 500. The 51-second wait ends the level,
			// and the whole score is added to the saved 100.
			for (int i = 0; i < 4; i++) play.Shoot(0, 23);
			int score = GameController.score;
			Assert.True(score >= 500);
			string end = play.Do("wait 51");
			Assert.Contains("audio: play levelcomplete", end);
			Assert.Equal(score.ToString(), Play.Text("score_text"));
			Assert.Equal(100 + score, PlayerPrefs.GetInt("archerymoney"));
			Assert.Contains("scene upgrade", play.Tap("bonus_nextbtn"));
			Assert.Equal(5, GameController.leveltoload);
		}
	}

	[Fact]
	public void FactsPageShowsTheLevelsFactThenGoesToTheShop()
	{
		// With currentLevel 3 only fact3 shows. Its text comes from FACTS_STR[2], since that array
		// is indexed from 0. A tap in the middle of the screen goes on to the shop.
		using (Play play = new Play("factspage", () => GameController.currentLevel = 3))
		{
			Assert.True(Play.Get("fact3").activeInHierarchy);
			Assert.False(Play.Get("fact2").activeInHierarchy);
			Assert.Equal(Factspage.FACTS_STR[2], Play.Text("fact3"));
			Assert.Contains("scene upgrade", play.Do("tap 640 360"));
		}
	}

	[Fact]
	public void StorePurchasesAreRefusedUnpaid()
	{
		using (Play play = new Play("store"))
		{
			// Unpaid purchases are refused, NoAds stays empty and the no-ads button stays visible.
			Assert.Contains("billing: purchaseProduct noads refused: unpaid", play.Tap("buyNoAds"));
			Assert.Equal("", PlayerPrefs.GetString("NoAds"));
			Assert.True(Play.Get("buyNoAds").activeInHierarchy);
			Assert.Contains("billing: purchaseProduct allbows refused: unpaid", play.Tap("buyAllBows"));
			Assert.Contains("ads: ShowMoreGames", play.Tap("moregames_btn"));
			Assert.Contains("scene menupage", play.Tap("homebtn"));
		}
	}

	[Fact]
	public void SettingsSoundShareResetPromoAndBack()
	{
		// The sound buttons toggle the listener volume and GameController.mute. Reset followed by
		// yes brings locks back to 1 and money to 0.
		using (Play play = new Play("setting", "archerylocks=9", "archerymoney=300"))
		{
			play.Do("wait 3");
			play.Tap("soundon");
			Assert.Equal(0f, AudioListener.volume);
			Assert.True(GameController.mute);
			play.Tap("soundoff");
			Assert.Equal(1f, AudioListener.volume);
			Assert.False(GameController.mute);
			Assert.Contains("ads: FBShare", play.Tap("fb"));
			Assert.Contains("billing: purchaseProduct allbows refused: unpaid", play.Tap("promobtn"));
			play.Tap("resetbtn");
			play.Tap("yesbtn");
			Assert.Equal(1, PlayerPrefs.GetInt("archerylocks"));
			Assert.Equal(0, PlayerPrefs.GetInt("archerymoney"));
			Assert.Contains("scene menupage", play.Tap("backbtn"));
		}
	}

	[Fact]
	public void SoundsPlayTheBackgroundBeepOnceAndStopIt()
	{
		// Level 2 plays the background music at once. The beep plays once during the first 79
		// seconds, and both sounds stop in the next three seconds.
		using (Play play = new Play("level2"))
		{
			Assert.Contains("audio: play bgmusic", play.All);
			string last = play.Do("wait 79");
			Assert.Equal(1, Play.Count(last, "audio: play beep"));
			string end = play.Do("wait 3");
			Assert.Contains("audio: stop beep", end);
			Assert.Contains("audio: stop bgmusic", end);
		}
	}

	[Fact]
	public void DebugScreensJumpToResultPagesAndSwapCameras()
	{
		// The debug screen's buttons at pixels (60, 660) and (170, 660) load the complete and fail
		// pages. After three seconds the complete page's main panel is at y 0.03.
		using (Play play = new Play("GamePlay"))
		{
			Assert.Contains("scene LevelComplete", play.Do("tap 60 660"));
			play.Do("wait 3");
			Assert.Equal(0.03f, Play.Get("lc_main").transform.position.y, 2);
		}
		using (Play play = new Play("GamePlay"))
			Assert.Contains("scene LevelFail", play.Do("tap 170 660"));
		// Each tap swaps which of the two cameras is enabled, so a second tap restores the first.
		using (Play play = new Play("testing"))
		{
			Camera first = Play.Get("Main Camera").camera, second = Play.Get("Camera").camera;
			Assert.True(first.enabled && !second.enabled);
			play.Do("tap 10 10");
			Assert.True(!first.enabled && second.enabled);
			play.Do("tap 10 10");
			Assert.True(first.enabled && !second.enabled);
		}
	}
}
