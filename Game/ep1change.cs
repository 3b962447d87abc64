using UnityEngine;

public class ep1change : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, likely from an animation event, to jump ep1talk1 to step 6 and show it.
	/// </summary>
	void AdvanceDialogue () {
		ep1talk1.DialogueStep=6;
		ep1talk1.TextActive=true;
	}



}
