/*
 * Choice button: with the ball inside, holding the left button shows the pressed sprite, and
 * release puts ep1talk8 at step 6 and hides the choice panel.
 */
using UnityEngine;

public class ep1answer1 : MonoBehaviour {
	
	public GUIText answer;
	public GameObject normal;
	public GameObject press;
	public GameObject chose;
	// Use this for initialization
	void Start () {
		answer.text="再次挑戰";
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
				ep1talk8.DialogueStep=6;
				ep1talk8.TextActive=true;
				chose.SetActive(false);
				
			}
		}
	}
	/// <summary>
	/// Restores the normal sprite only if the ball leaves while the button is held.
	/// </summary>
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
