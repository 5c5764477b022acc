using UnityEngine;

public class DrawingManager : MonoBehaviour {

	// Drawing is allowed until the pen touches an "Outside" object.
	public static bool canDraw = true;
}
