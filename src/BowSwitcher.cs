using UnityEngine;

/// <summary>
/// Shows the chosen bow on the player's bow: its models are the children named bow1 to bow6.
/// currentBow is static, so the bow picked in the shop stays picked for the levels.
/// </summary>
public class BowSwitcher : MonoBehaviour {

	public static BowSwitcher bows;
	public static int currentBow = 1;

	void Start () {
		bows = this;
	}

	public void switchTo(int n){
		for(int i = 1; i <= 6; i++){
			Transform model = transform.FindChild ("bow" + i);
			if(model != null){
				model.gameObject.SetActive (i == n);
			}
		}
	}
}
