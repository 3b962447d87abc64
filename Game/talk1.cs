using UnityEngine;

/// <summary>
/// Animation event receiver for talk bubbles and dialogue start.
/// </summary>
public class talk1 : MonoBehaviour {

	public Animator talk;
	public Animator press;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Resets p1 so the next line's SetBool can replay the animation.
	/// </summary>
	void p1reset () {
		talk.SetBool("p1", false);
	}
	
	void p2reset () {
		talk.SetBool("p2", false);
	}

	void talkstart () {
		press.SetBool("pressin", true);
		// Moves ep0talk0 off index 0, which lets its first line appear.
		ep0talk0.LineIndex=1;
	}
}
