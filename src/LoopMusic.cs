using UnityEngine;

public class LoopMusic : MonoBehaviour {



	// Use this for initialization
	void Awake () {

		// Destroys the duplicate when a scene brings its own music object, so only one keeps
		// playing.
		if(GameObject.FindGameObjectsWithTag("Music").Length > 1){
			Destroy(this.gameObject);
		}

	DontDestroyOnLoad(this.transform.gameObject);

		}
	
	// Update is called once per frame
	void Update () {



	}
}
