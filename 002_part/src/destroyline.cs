using UnityEngine;

/// <summary>
/// Removes its own object when a collider tagged "ball" enters its trigger.
/// </summary>
public class destroyline : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ball")
		{
			Destroy(this.gameObject);
		}
	}
}
