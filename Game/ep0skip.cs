using UnityEngine;

public class ep0skip : MonoBehaviour {

	public GameObject skipmenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Opens the skip menu only if the ball enters while the button is already held.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			skipmenu.SetActive(true);
			gameObject.audio.Play();
		}
	}
}
