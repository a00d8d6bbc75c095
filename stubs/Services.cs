// Stand-ins for the ad, sign-in and billing plug-ins (not the plug-ins): each call prints one
// line, "ads: CALL ARGS" or "billing: ...". No ad web view ever shows, and every purchase is
// refused as unpaid and unlocks nothing; the refusal ends the purchase on the next frame.
using System;
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL }

public static class AdIDs
{
	public static string LeaderBoardID = "LEADERBOARD_ID_1";
}

public class BribeviaAdsManager
{
	static readonly BribeviaAdsManager instance = new BribeviaAdsManager();
	public static BribeviaAdsManager Instance { get { return instance; } }

	public bool showWebView;

	public void ShowAd(GameState state) { Say("ShowAd " + state); }
	public void ShowMoreGames() { Say("ShowMoreGames"); }
	public void ShowLeaderBoard(string id, Prime31.GPGLeaderboardTimeScope scope) { Say("ShowLeaderBoard " + id + " " + scope); }
	public void ShowAchievements() { Say("ShowAchievements"); }
	public void UnlockAchievement(string id) { Say("UnlockAchievement " + id); }
	public void SubmitScore(string id, long score) { Say("SubmitScore " + id + " " + score); }
	public void FBShare() { Say("FBShare"); }

	static void Say(string line) { Console.WriteLine("ads: " + line); }
}

public class BribeviaInApps
{
	static readonly BribeviaInApps instance = new BribeviaInApps();
	public static BribeviaInApps Instance { get { return instance; } }

	/// <summary>Set by the store while a purchase is under way.</summary>
	public static bool ONECE_CLICKED;

	public string[] allSkus = { "noads", "allbows", "allbowslevels" };
}

public static class GoogleIAB
{
	/// <summary>Always refused: nothing is paid here. The refusal reaches the game on the next
	/// frame, as the plug-in's answers do.</summary>
	public static void purchaseProduct(string sku, string developerPayload)
	{
		Console.WriteLine("billing: purchaseProduct " + sku + " refused: unpaid");
		new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
	}
}

/// <summary>Hands a refused purchase back: the purchase is over, so the store takes taps again.</summary>
public class GoogleIABManager : MonoBehaviour
{
	void Update()
	{
		BribeviaInApps.ONECE_CLICKED = false;
		Destroy(gameObject);
	}
}

namespace Prime31
{
	public enum GPGLeaderboardTimeScope { AllTime }
}
