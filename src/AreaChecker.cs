/*
 * Sets Globals.TouchInArea to 1 while the mouse hovers this object's collider and resets it to 0
 * when the mouse leaves.
 */
using UnityEngine;

public class AreaChecker : MonoBehaviour {

public int ShowItToMe;

	// Update is called once per frame
	void Update () {
			
			ShowItToMe = Globals.TouchInArea;

			
	}

	void OnMouseOver()
	{
		// Hover is ignored once the level is completed or whenever the time scale is not exactly
		// 1.
		if (Globals.LevelCompleted == false && Time.timeScale == 1)
		{
		Globals.TouchInArea = 1;
		}
	}
	
	void OnMouseExit()
	{
		Globals.TouchInArea = 0;
	}

}
