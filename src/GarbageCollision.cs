/*
 * Embeds hitting arrow clones by removing their rigidbody and parenting them to this object.
 */
using UnityEngine;

public class GarbageCollision : MonoBehaviour {
	
	void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.name == "arr(Clone)") {
			Destroy(coll.gameObject.rigidbody);
			coll.gameObject.transform.parent = gameObject.transform;
		}
	}
}
