using UnityEngine;

/// <summary>
/// Plays the "press" animation once per mouse press.
/// </summary>
public class press : MonoBehaviour {

	public GameObject ec;
	private bool check;
	// Use this for initialization
	void Start () {
		check=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name, likely from an animation event, to clear "press" for the next click.
	/// </summary>
	void reset () {
		ec.GetComponent<Animator>().SetBool("press", false);
	}

	void OnGUI () {
		
		// check latches per press so holding the button doesn't retrigger.
		if (check && Input.GetMouseButtonDown(0)){
			ec.GetComponent<Animator>().SetBool("press", true);
			check=false;
		}
		if (Input.GetMouseButtonUp(0)){
			check=true;
		}
	}
}
