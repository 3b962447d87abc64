/*
 * Destroys this object on the frame the second listed touch ends; needs two touches.
 */
using UnityEngine;

public class touchball1 : MonoBehaviour
{
	public virtual void Start() {


	}
	
	public virtual void Update () {

		if (Input.touchCount < 2) return;
		
		if (Input.GetTouch(1).phase== TouchPhase.Ended) Destroy(gameObject);

		
		
	}
}
