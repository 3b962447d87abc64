/*
 * Handles every touch each frame: a touch on the left half of the screen moves ball, and one on
 * the right half moves ball1, to where a camera ray meets a collider tagged "screen". A moving
 * touch over a "line" collider destroys it and sets the static LineTouchState to 1 for the left
 * side or 2 for the right; Start resets it to 0.
 */
using UnityEngine;

public class touchpos : MonoBehaviour
{
	public GameObject ball ;
	public GameObject ball1 ;
	RaycastHit[] hits ;
	public RaycastHit hit ;	
	public RaycastHit hit1 ;
	Ray ray ;
	float check ;
	RaycastHit[] hits1 ;
	Ray ray1 ;
	float check1 ;	
	public static int LineTouchState ;
	public virtual void Start() {
		LineTouchState=0;
		
	}
	
	public virtual void Update () {

		
		for (int i = 0;  i <Input.touchCount ;  i++) {
			// A touch exactly at Screen.width / 2 fails both tests and is ignored.
			if (Input.GetTouch(i).position.x<	Screen.width/2)
			{
				ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				// Casts 1000 units from the camera position along the touch ray and checks every
				// collider hit, not just the nearest.
				hits = Physics.RaycastAll(Camera.main.transform.position,  ray.direction, 1000);
				for (int j = 0;
				     j < hits.Length;
				     j++) {
					hit= hits[j];
					
					if (hit.collider.tag=="screen") { ball.transform.position= hit.point;
						
					}
					if (hit.collider.tag=="line")	
						if (Input.GetTouch(i).phase== TouchPhase.Moved)
					{LineTouchState=1;
						
						Destroy(hit.transform.gameObject);}
					
				}
				
			}
			
			
			if (Input.GetTouch(i).position.x>	Screen.width/2)
			{
				ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				hits1 = Physics.RaycastAll(Camera.main.transform.position,ray1.direction, 1000);
				for (int k = 0;
				     k < hits1.Length;
				     k++) {
					hit1= hits1[k];
					
					if (hit1.collider.tag=="screen") {ball1.transform.position= hit1.point;
						
					}
					// On the right side a touched line is destroyed too.
					if (hit1.collider.tag=="line")
						if (Input.GetTouch(i).phase== TouchPhase.Moved)
					{LineTouchState=2;
						Destroy(hit1.transform.gameObject);
						
					}
					
					
					
}
}
 }
		
	}
}
