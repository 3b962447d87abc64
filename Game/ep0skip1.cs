using UnityEngine;

public class ep0skip1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Skips the clear scene to index 7, the CG panel, on a held-button entry.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			
			ep0talkclear.LineIndex=7;
			gameObject.audio.Play();
		}
	}
}
