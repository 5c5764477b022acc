using UnityEngine;
using System.Collections;

/// <summary>
/// Eases its scale toward targetScale each frame and destroys itself three seconds after Start.
/// </summary>
public class GrowCircle : MonoBehaviour {

public Vector3 targetScale;
public float speed = 2;

	// Use this for initialization
	void Start () {
		StartCoroutine(GrowScale());
	}
	
	// Update is called once per frame
	void Update () {

	// Lerping from the current scale slows growth as it nears the target.
	transform.localScale = Vector3.Lerp(transform.localScale,
	targetScale, speed * Time.deltaTime);
		
	}

	IEnumerator GrowScale()
	{
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}
}
