/*
 * Releases this object's Rigidbody2D to physics once at least one object tagged DynamicScribble
 * exists.
 */
using UnityEngine;

public class WaitToDrop : MonoBehaviour {

public int CountShapesInLevel; 


	// Update is called once per frame
	void Update () {

		CountShapesInLevel = GameObject.FindGameObjectsWithTag("DynamicScribble").Length;

		// Nothing here sets isKinematic back to true, so the release is one-way.
		if (CountShapesInLevel >= 1)
		{
		this.GetComponent<Rigidbody2D>().isKinematic = false;
		}
	
	}
}
