/*
 * Stretches the assigned GUITexture over the full screen, anchored bottom-left, at start.
 */
using UnityEngine;

public class LoadingTextureFit : MonoBehaviour {

	public GUITexture	img;

	// Use this for initialization
	void Start () {
		
		img.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		img.transform.position = new Vector3 (0, 0, 0);
	}

}
