/*
 * A choice button driven by the "ball" trigger: holding the left button shows the pressed sprite,
 * and releasing over it records choice 2 and spawns the next board.
 */
using UnityEngine;

public class answer2 : MonoBehaviour {
	
	public GUIText answer;
	public GameObject normal;
	public GameObject press;
	public GameObject nextboard;
	
	/// <summary>
	/// Guards the spawn so only the first release creates a board, even if the ball stays inside
	/// for later releases.
	/// </summary>
	private bool myboard;
	
	private GameObject coby;
	// Use this for initialization
	void Start () {
		answer.text="這些我都了解了";
		myboard=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider other)
	{
		if (other.tag=="ball")
		{
			if (Input.GetMouseButton(0))
			{
				press.renderer.enabled=true;
				normal.renderer.enabled=false;
			}
			if (Input.GetMouseButtonUp(0))
			{
				if (!myboard) {
					// ep0nextsence.LoadNextScene maps 2 to the "loading" scene.
					ep0nextsence.nextsence=2;
					
					coby = (GameObject)Instantiate (nextboard, new Vector3 (0,0,0), new Quaternion(0,0,0,0));
					myboard=true;
				} 
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (Input.GetMouseButton(0))
		{
			if (other.tag=="ball")
			{
				press.renderer.enabled=false;
				normal.renderer.enabled=true;
			}
		}
	}
}
