using UnityEngine;

public class ep0skip2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Skips the fail scene to index 3, which shows the answer choices.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			
			ep0talkfail.LineIndex=3;
			gameObject.audio.Play();
		}
	}
}
