using UnityEngine;

/// <summary>
/// The episode the music select returns to; 0 goes back to the menu.
/// </summary>
public class nextep : MonoBehaviour {

	static public int myep;
}
