using UnityEngine;

/// <summary>
/// Swaps between the main camera and the object named "Camera" on each tap.
/// </summary>
public class testing : MonoBehaviour
{

	Camera cam2;
	Camera cam1;
	bool swapped;

	void Start ()
	{
		cam2 = GameObject.Find ("Camera").camera;
		cam1 = Camera.main;
		// swapped starts false, so the main camera is on and the second camera off.
		cam2.enabled = swapped;
		Camera.main.enabled = !swapped;
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			cam2.enabled = !swapped;
			cam1.enabled = swapped;
			swapped = !swapped;
		}
	}
}
