/*
 * Destroys this object on the frame the first listed touch ends.
 */
using UnityEngine;

public class touchball : MonoBehaviour
{
	public virtual void Start() {
		
		
	}
	
	public virtual void Update () {
		
		if (Input.touchCount < 1) return;
		
		if (Input.GetTouch(0).phase== TouchPhase.Ended) Destroy(gameObject);
		
		
		
	}
}
