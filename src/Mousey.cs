/*
 * Turns DrawingManager.canDraw off while this object touches anything tagged Outside, whether by
 * trigger or by collision, and turns it back on when the contact ends.
 */
using UnityEngine;

public class Mousey : MonoBehaviour {

public bool ShowMe;

    // Update is called once per frame
   void Update () {

		  // Copied every frame so the shared flag's current value shows on this component in the
		  // Inspector.
		  ShowMe = DrawingManager.canDraw; 
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Outside" )
		{
		DrawingManager.canDraw = false;
		}

	}

	void OnTriggerExit2D(Collider2D col)
	{
		if (col.tag == "Outside" )
		{
		DrawingManager.canDraw = true;
		}

	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Outside")
	{
		DrawingManager.canDraw = false;
		}

	}

	void OnCollisionExit2D(Collision2D col)
	{			
		if (col.gameObject.tag == "Outside")		
	{
		DrawingManager.canDraw = true;
		}

	}

}
