/*
 * Holds the leaderboard and achievement identifier strings and unlocks one achievement per level
 * through BribeviaAdsManager. checkAchievments maps levels 1–3 to ACH_1–ACH_3, 5–7 to ACH_4–ACH_6,
 * 9–11 to ACH_7–ACH_9 and 13–15 to ACH_10–ACH_12. Levels 4, 8 and 12, and any level above 15,
 * unlock nothing. isSignG is a shared flag set by authenticationSucceededEvent.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	//checking achievments..

	public static bool isSignG;
	
	/// <summary>
	/// These strings are passed as achievement identifiers. The ACH constants reach
	/// UnlockAchievement through checkAchievments below.
	/// </summary>
	public static string LB_1		=	"LEADERBOARD_ID_1";
	public static string ACH_1		=	"ACHIEVEMENT_ID_1";	
	public static string ACH_2		=	"ACHIEVEMENT_ID_2";
	public static string ACH_3		=	"ACHIEVEMENT_ID_3";
	public static string ACH_4		=	"ACHIEVEMENT_ID_4";
	public static string ACH_5		=	"ACHIEVEMENT_ID_5";
	public static string ACH_6		=	"ACHIEVEMENT_ID_6";
	public static string ACH_7		=	"ACHIEVEMENT_ID_7";
	public static string ACH_8		=	"ACHIEVEMENT_ID_8";
	public static string ACH_9		=	"ACHIEVEMENT_ID_9";
	public static string ACH_10		=	"ACHIEVEMENT_ID_10";
	public static string ACH_11		=	"ACHIEVEMENT_ID_11";
	public static string ACH_12		=	"ACHIEVEMENT_ID_12";




	// Use this for initialization
	void Start () 
	{		
	
	}
	
	/// <summary>
	/// Sets the shared isSignG flag. The string argument is not read.
	/// </summary>
	void authenticationSucceededEvent( string param ) 
	{
		isSignG= true;		
	}
	
	/// <summary>
	/// Static, so callers need no instance. The checks are separate ifs, but currentLevel holds a
	/// single value, so at most one matches. For example, currentLevel 9 unlocks ACH_7 and nothing
	/// else.
	/// </summary>
	public static void checkAchievments(){
		        
		print ("devlog check achievements.."+GameController.currentLevel);

			if (GameController.currentLevel == 1) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_1);
			}
			
			if (GameController.currentLevel == 2) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_2);
			}
			
			if (GameController.currentLevel == 3) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_3);
			}
			
			if (GameController.currentLevel == 5) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_4);
			}
			
			if (GameController.currentLevel == 6) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_5);
			}
			
			if (GameController.currentLevel == 7) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_6);
			}
			
			if (GameController.currentLevel == 9) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_7);
			}
			
			if (GameController.currentLevel == 10) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_8);
			}
			
			if (GameController.currentLevel == 11) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_9);
			}
			
			if (GameController.currentLevel == 13) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_10);
			}
			
			if (GameController.currentLevel == 14) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_11);
			}
			
			if (GameController.currentLevel == 15) {
				BribeviaAdsManager.Instance.UnlockAchievement (ACH_12);
			}
		
	}
	
	

}
