/*
 * ok picks the next scene from Player2Controller.effectChoice, and reset clears the normal1 and
 * normal2 animator flags and zeroes jonormal.
 */
using UnityEngine;

public class joanimation : MonoBehaviour
{

	public GameObject AnimatedObject,roleti1,rolejo1,rolete1;
	
	public int jonormal;




	
	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
	}
	

	public void ok()
	{
		// rolemain1.Start sets this to zero, which leads to rolebattle2; the value 1 that jcard
		// sets leads to album.
		if(Player2Controller.effectChoice==0)
			Application.LoadLevel("rolebattle2");
		else
			Application.LoadLevel("album");
		
	}
	public void reset()
	{
		AnimatedObject.GetComponent<Animator>().SetBool("normal2",false);
		AnimatedObject.GetComponent<Animator>().SetBool("normal1",false);
		jonormal=0;
	}


}
