using UnityEngine;

/// <summary>
/// Episode 1's third dialogue: its line.
/// </summary>
public class ep1talk3 : MonoBehaviour {

	static public int DialogueStep;
}
