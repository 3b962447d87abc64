/*
 * Moves the object to x 0 and y 0 at start, keeping its z, then stores the screen positions where
 * the first touch began and ended.
 */
using UnityEngine;

public class touchbegan : MonoBehaviour
{
	public Vector2 startPos;
	public Vector2 endPos;
	public virtual void Start() {
		transform.position = new Vector3(0, 0, transform.position.z);
		
		
	}
	
	public virtual void Update () {
		if (Input.touchCount < 1) return;
		
		if (Input.GetTouch(0).phase== TouchPhase.Began) startPos = Input.GetTouch(0).position;
		
		if (Input.GetTouch(0).phase== TouchPhase.Moved) {}
		
		if (Input.GetTouch(0).phase== TouchPhase.Ended) endPos = Input.GetTouch(0).position;
		
	}
}
