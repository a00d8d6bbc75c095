using UnityEngine;

/// <summary>
/// Swaps between the main camera and the object named "Camera" on each tap.
/// </summary>
public class testing : MonoBehaviour
{

	Camera cam2;
	Camera cam1;
	bool tst;

	void Start ()
	{
		cam2 = GameObject.Find ("Camera").camera;
		cam1 = Camera.main;
		// tst starts false, so the main camera is on and the second camera off.
		cam2.enabled = tst;
		Camera.main.enabled = !tst;
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			cam2.enabled = !tst;
			cam1.enabled = tst;
			tst = !tst;
		}
	}
}
