using UnityEngine;

/// <summary>
/// Music object kept across scenes until its static flag is cleared.
/// </summary>
public class MusicKeeperOne : MonoBehaviour {

	static public bool music;

	// Use this for initialization
	void Start () {
		// Set in Start, so setting it false before this runs gets overwritten.
		music = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () {
		
		if (music){
			DontDestroyOnLoad(gameObject);
			
		} else 
			Destroy(gameObject);
	}
}
