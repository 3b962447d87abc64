/*
 * Removes this object when a collider tagged ball enters its trigger.
 */
using UnityEngine;

public partial class destroyline : MonoBehaviour {
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ball")
		{
			Destroy(this.gameObject);
		}
	}
}
