/*
 * Marks the level completed and clears Globals.TouchInArea when an object tagged Ball enters this
 * trigger.
 */
using UnityEngine;

public class CheckForBall : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D thing) 
	{    
		if(thing.tag == ("Ball")) 
			{      
				Debug.Log("Ball In");
				Globals.LevelCompleted = true;
				Globals.TouchInArea = 0;
			}
	}  

}
