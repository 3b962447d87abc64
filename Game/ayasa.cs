using UnityEngine;

public class ayasa : MonoBehaviour {

	public Animator ay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, likely from an animation event, to clear the "say" flag.
	/// </summary>
	void sayrest()
	{
		ay.SetBool("say", false);
	}
}
