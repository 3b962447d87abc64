using UnityEngine;

/// <summary>
/// Skip button that opens the choice panel.
/// </summary>
public class ep1skip1 : MonoBehaviour {

	public GameObject chose;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other)
	{
		// Only fires if the ball enters while the button is already held.
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			chose.SetActive(true);
			gameObject.audio.Play();
		}
	}
}
