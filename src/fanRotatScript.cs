/*
 * Rotates this transform every frame by speed degrees around the axis named "x", "y" or "z". Since
 * the step is per frame, the spin rate depends on the frame rate.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour {
	public string axis="x";
	Vector3 angle=new Vector3(0f,0f,0f);
	public float speed=1f;
	
	void Update () {
		if(axis == "x"){
		angle.x=speed;
		}
		if(axis == "y"){
		angle.y=speed;
		}
		if(axis == "z"){
		angle.z=speed;
		}
		// If axis matches none of the three names, angle stays zero and the object doesn't turn.
		this.transform.Rotate(angle);
	}
}
