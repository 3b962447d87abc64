/*
 * While the left button is held, casts a ray each frame from the Camera object through the cursor
 * and logs what it hits.
 */
using UnityEngine;


public class RayTest01 : MonoBehaviour
{
	
	void Start ()
	{
	}

	void Update ()
	{
		if(Input.GetMouseButton (0))
		{
			Ray ray = GameObject.Find("Camera").camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				Debug.DrawLine(ray.origin, hit.point);
				GameObject hitObject = hit.collider.gameObject;
				Debug.Log ( " click object name is " + hitObject.name);
			}
		}
	}
}
