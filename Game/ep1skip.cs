/*
 * A skip button: entering with the left button held plays its sound, and releasing inside records
 * choice 4, which ep0nextsence.LoadNextScene maps to "toep1game", and spawns nextboard once.
 */
using UnityEngine;

public class ep1skip : MonoBehaviour {
	public GameObject nextboard;
	
	private GameObject coby;
	private bool skip;
	// Use this for initialization
	void Start () {
		skip=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButtonUp(0))
		{
			ep0nextsence.nextsence=4;
			
			if (!skip){
				coby = (GameObject)Instantiate (nextboard, new Vector3 (0,0,0), new Quaternion(0,0,0,0));
				skip=true;
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag=="ball" && Input.GetMouseButton(0))
		{
			
			gameObject.audio.Play();
		}
	}
	
}
