/*
 * Each test starts a fresh run of one scene through Play, drives it with taps, drags, shots and
 * waits, and then checks the game's statics, its PlayerPrefs and the lines the host printed.
 * Because that state is shared statics, the tests run one at a time, and each Play restores the
 * statics and console when disposed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the game's parts rest on.</summary>
public class RuleTests
{
	[Fact]
	public void GoalsMustBeMetExactlyAndSurvivalLevelsEndAtFiftySeconds()
	{
		using (Play play = new Play("level18"))
		{
			// Seven jars against six targets must not complete the level; only once the jars drop
			// to six does it complete within a second.
			GameController.num_targets = 6;
			GameController.num_jars = 7;
			play.Do("wait 0.1");
			Assert.False(GameController.LEVELCOMPLETE);
			GameController.num_jars = 6;
			play.Do("wait 1");
			Assert.True(GameController.LEVELCOMPLETE);
			// The bonus is 20 points for each second left under 120, so a timer of 30 would give
			// 1800.
			Assert.Equal((120 - GameController.timer) * 20, GameController.bonusscore);
		}
		using (Play play = new Play("level8"))
		{
			play.Tap("closebtn");
			// On the survival level the completion sound is absent through 49 seconds and present
			// by 50.5, and no time bonus is given.
			Assert.DoesNotContain("audio: play levelcomplete", play.Do("wait 49"));
			Assert.Contains("audio: play levelcomplete", play.Do("wait 1.5"));
			Assert.Equal(0, GameController.bonusscore);
		}
	}

	[Fact]
	public void TargetScoreFallsWithTheDistanceFromTheCentreDownToZero()
	{
		using (Play play = new Play("level3"))
		{
			// This aims 3.7 off the centre at (-20, 19.5) on both axes, about 5.2 away, which
			// counts the hit but scores 0.
			play.Shoot(-20 + 3.7f, 19.5f + 3.7f);
			Assert.Equal(1, GameController.num_targets);
			Assert.Equal("0", Play.Get("Score").GetComponent<TextMesh>().text);
			// An offset of 2.5 from the centre at (-10, 19.5) should score roughly 500.
			play.Shoot(-10 + 2.5f, 19.5f);
			Assert.InRange(GameController.score, 450, 550);
		}
	}

	[Fact]
	public void UnlockChainFromTheCompletePageToTheSelectionIcons()
	{
		using (Play play = new Play("level21"))
		{
			levelcompleteScript.me.showPage();
			Assert.Equal(18, PlayerPrefs.GetInt("archerylocks"));
		}
		// With 5 already stored, completing level1 leaves archerylocks at 5 rather than lowering
		// it.
		using (Play play = new Play("level1", "archerylocks=5"))
		{
			levelcompleteScript.me.showPage();
			Assert.Equal(5, PlayerPrefs.GetInt("archerylocks"));
		}
		using (Play play = new Play("chapterselection", "archerylocks=18"))
		{
			Assert.False(Play.Get("lock18").activeInHierarchy);
			Assert.True(Play.Get("lock19").activeInHierarchy);
			// Four leftward drags of 900 pixels scroll the selection far enough to reach icons 18
			// and 19.
			for (int i = 0; i < 4; i++) play.Do("down 1100 360", "move 200 360", "up");
			Assert.DoesNotContain("scene", play.Tap("icon19"));
			Assert.Contains("scene upgrade", play.Tap("icon18"));
			Assert.Equal(22, GameController.leveltoload);
		}
		using (Play play = new Play("chapterselection", "archerylocks=22"))
			Assert.False(Play.Get("lock21").activeInHierarchy);
	}

	[Fact]
	public void CompletePageAddsScoreAndMoneyOnce()
	{
		using (Play play = new Play("level3", () => GameController.totalscore = 1000))
		{
			GameController.score = 400;
			GameController.bonusscore = 100;
			levelcompleteScript.me.showPage();
			// The second call must add nothing: 1000 + 400 + 100 gives 1500, while money grows by
			// the score of 400 alone.
			levelcompleteScript.me.showPage();
			Assert.Equal(1500, PlayerPrefs.GetInt("archeryscore"));
			Assert.Equal(400, PlayerPrefs.GetInt("archerymoney"));
			Assert.Equal("1500", Play.Text("totalscore_text"));
		}
	}

	[Fact]
	public void ShopEquipsAnOwnedBowWithoutPaying()
	{
		using (Play play = new Play("upgrade", "bow3buy=1", "archerymoney=50"))
		{
			Assert.True(Play.Get("equiped").activeInHierarchy);
			play.Tap("boww3");
			Assert.True(Play.Get("equip").activeInHierarchy);
			play.Tap("buybtn");
			Assert.Equal("SELECTED", Play.Text("statustext"));
			Assert.Equal(3, BowSwitcher.currentBow);
			Assert.True(Play.Get("equiped").activeInHierarchy);
			// Equipping an owned bow leaves the money at 50.
			Assert.Equal(50, PlayerPrefs.GetInt("archerymoney"));
			play.Tap("boww1");
			play.Tap("buybtn");
			Assert.Equal(1, BowSwitcher.currentBow);
			Assert.True(Play.Get("equiped").activeInHierarchy);
		}
	}

	[Fact]
	public void RunningOutOfArrowsFailsAndOnlyRegularLevelsRetry()
	{
		using (Play play = new Play("level24"))
		{
			GameController.totalArrows = 1;
			Assert.Equal(1, Play.Count(play.Shoot(-40, 19.5f), "audio: play levelfail"));
			// After the single failure, closing and waiting must leave the game paused without the
			// fail sound repeating.
			string after = play.Tap("closebtn") + play.Do("wait 3");
			Assert.True(GameController.gamePaused);
			Assert.DoesNotContain("audio: play levelfail", after);
			Assert.Contains("scene level24", play.Tap("tryagnbtn"));
		}
		using (Play play = new Play("level4"))
		{
			play.Tap("closebtn");
			play.Tap("PauseButton");
			// In a regular level, reset and try again load no new scene.
			Assert.DoesNotContain("scene", play.Tap("resetbtn"));
			play.Tap("closebtn");
			GameController.totalArrows = 0;
			Assert.Contains("audio: play levelfail", play.Do("wait 3"));
			Assert.DoesNotContain("scene", play.Tap("tryagnbtn"));
		}
	}

	[Fact]
	public void StoreHidesOwnedOffersAndSellsNoHiddenOne()
	{
		string[] bows = { "bow2buy=1", "bow3buy=1", "bow4buy=1", "bow5buy=1", "bow6buy=1" };
		using (Play play = new Play("store", bows))
		{
			Assert.False(Play.Get("buyAllBows").activeInHierarchy);
			Assert.True(Play.Get("buyAllBowsLevels").activeInHierarchy);
			Assert.True(Play.Get("buyNoAds").activeInHierarchy);
			// With every bow owned, the hidden offer starts no billing when tapped.
			Assert.DoesNotContain("billing:", play.Tap("buyAllBows"));
		}
		// NoAds together with 15 unlocked levels hides the other two offers as well.
		using (Play play = new Play("store", new[] { "NoAds=true", "archerylocks=15" }.Concat(bows).ToArray()))
		{
			Assert.False(Play.Get("buyNoAds").activeInHierarchy);
			Assert.False(Play.Get("buyAllBowsLevels").activeInHierarchy);
		}
	}

	[Fact]
	public void SettingsResetAsksFirstAndSoundOffLastsIntoTheLevel()
	{
		using (Play play = new Play("setting", "archerylocks=9"))
		{
			play.Do("wait 3");
			play.Tap("resetbtn");
			// Asking to reset slides the popup to x 0.27, and declining moves it off screen with
			// the locks kept.
			Assert.Equal(0.27f, Play.Get("popupbg").transform.position.x, 3);
			play.Tap("nobtn");
			Assert.Equal(9, PlayerPrefs.GetInt("archerylocks"));
			Assert.True(Play.Get("popupbg").guiTexture.GetScreenRect().x < 0);
			play.Tap("soundon");
			play.Tap("backbtn");
			play.Do("wait 2");
			play.Tap("play_btn");
			play.Tap("icon1");
			string level = play.Tap("nextbtn") + play.Do("wait 2");
			Assert.Contains("scene level1", level);
			// Sound switched off in settings stays off into level1, so nothing is played there.
			Assert.DoesNotContain("audio: play", level);
		}
	}
}
