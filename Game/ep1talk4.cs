using UnityEngine;

/// <summary>
/// Episode 1's fourth dialogue: its line.
/// </summary>
public class ep1talk4 : MonoBehaviour {

	static public int DialogueStep;
}
