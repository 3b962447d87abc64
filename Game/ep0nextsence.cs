using UnityEngine;

/// <summary>
/// Holds the chosen next scene for LoadNextScene; static so answer buttons can set it.
/// </summary>
public class ep0nextsence : MonoBehaviour {

	static public int nextsence;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LoadNextScene()
	{
		// Values outside 1 to 4, including the default 0, load nothing.
		switch (nextsence){

		case 1:
			Application.LoadLevel("toteach");
			break;
		case 2:
			Application.LoadLevel("loading");
			break;
		case 3:
			Application.LoadLevel("menutostory");
			break;
		case 4:
			Application.LoadLevel("toep1game");
			break;
		}
	}
}
