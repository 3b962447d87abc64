using UnityEngine;

/// <summary>
/// Music object that replaces MusicKeeperThree's music when its scene starts.
/// </summary>
public class MusicKeeperFour : MonoBehaviour {
	
	static public bool music;
	void Awake () {
		// In Awake, which runs after MusicKeeperThree's Start, so the old music is destroyed on
		// its next OnGUI.
		MusicKeeperThree.music=false;
	}
	// Use this for initialization
	void Start () {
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
