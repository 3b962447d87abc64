using UnityEngine;

/// <summary>
/// Episode 1's first dialogue: its line, and whether its text shows.
/// </summary>
public class ep1talk1 : MonoBehaviour {

	static public int DialogueStep;
	static public bool TextActive;
}
