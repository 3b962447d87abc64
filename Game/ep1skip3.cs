using UnityEngine;

/// <summary>
/// Skip button that jumps ep1talk7 to step 17.
/// </summary>
public class ep1skip3 : MonoBehaviour {
	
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
			ep1talk7.DialogueStep=17;
			ep1talk7.TextActive=true;
			gameObject.audio.Play();
		}
	}
}
