using UnityEngine;

public class WallTalkTrigger : MonoBehaviour {

	public GameObject talk;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, likely from an animation event, to show the talk object.
	/// </summary>
	void walltalk () {
		talk.SetActive(true);
	}
}
