using UnityEngine;

/// <summary>
/// Music object that survives scene loads while the static flag is true.
/// </summary>
public class MusicKeeper : MonoBehaviour {

	static public bool music;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Checked every GUI call, so clearing music from any scene destroys this object.
	/// </summary>
	void OnGUI () {

		if (music){
			DontDestroyOnLoad(gameObject);

		} else 
			Destroy(gameObject);
	}
}
