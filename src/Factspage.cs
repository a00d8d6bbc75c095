/*
 * Shows one fact panel when the scene starts, picked from the current level, records its 1-based
 * number in FACTS_NUMBER, and loads the "upgrade" scene on a mouse press or tap.
 */
using UnityEngine;

public class Factspage : MonoBehaviour {
	
	public GameObject[] factsarr;


	/// <summary>
	/// Static, so it keeps the 1-based number of the last fact shown across scene loads.
	/// </summary>
	public static int FACTS_NUMBER;
	public Factspage() {}

	public static string[] FACTS_STR = new string[] {"Bows were first used during 10,000–9000 BCE",
													"Archery is the national sport of the Kingdom of Bhutan",
													"Arrows in the Olympic bow events can travel upto 150 mph",
													"In the 1904 Olympics, archery was the only women's sport",
													"The country that has won most gold medals in Olympic archery is South Korea",
													"Archery was a development of spear throwing",
													"In the 1900 Summer Olympics live pigeons were used as the target in archery competition",
													"The modern Olympic recurve bow is based on a design over 3500 years ago (1500 BC)",
													"Wood and rock were used in the construction of early bows and arrows; however, aluminum alloy, fiberglass and carbon fiber are now utilized",
													"Archers are also known as toxophilites",
													"The bag that archers use to hold their arrows is called a quiver"
	};

	void Start () {
		if (GameController.currentLevel <= 11 ) {
			// Level 0 activates no panel and leaves FACTS_NUMBER as it was.
			if (GameController.currentLevel != 0) {
				FACTS_NUMBER = GameController.currentLevel;

				// Level 3 activates factsarr[2], so levels up to 11 need eleven panels.
				factsarr [GameController.currentLevel - 1].SetActive (true);

			}
		} else {

			// The integer overload excludes the upper bound, giving 1 to 10 and panels 0 to 9.
			FACTS_NUMBER = Random.Range(1, 11);
			
			factsarr [FACTS_NUMBER - 1].SetActive (true);
			
		
		}

	}

	void Update () {
		// A tap goes on to the bow shop, which opens the level in leveltoload next.
		if (Input.GetMouseButtonDown (0)) {
			Application.LoadLevel ("upgrade");
		}
	}
}
