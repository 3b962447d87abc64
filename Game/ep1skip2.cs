using UnityEngine;

/// <summary>
/// Skip button that jumps ep1talk6 to step 6.
/// </summary>
public class ep1skip2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			// TextActive is set with the step so the jump shows in the same frame.
			ep1talk6.DialogueStep=6;
			ep1talk6.TextActive=true;
			gameObject.audio.Play();
		}
	}
}
