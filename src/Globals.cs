using UnityEngine;

/********************************************
 * Code Conventions (unless code dictates).
 * Variables:
 * 		m	memberVariable
 * 		s	staticVariable
 * 		k	constants
 * 		a	array
 *		rw	readwrite (attached to one above)
 *		w	write (attached to one above)
 *	Methods:
 *		Capital camelCasing
 *		
 * Prefixes
 * 		set	Returns a vector
 * 		get	Returns single axis (x,y,z)
 *		si	Static Int
 * 
 *******************************************/

// Put all constants and enums here.
public class Globals : MonoBehaviour 
{
	// Set to 1 while the mouse is over the drawing area.
	public static int TouchInArea;
	public static bool LevelCompleted;

	/// <summary>
	/// Runs once, before the first Globals instance is created or any static member is used.
	/// </summary>
	static Globals()
	{
	}
}
