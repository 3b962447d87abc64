using UnityEngine;

/// <summary>
/// Episode 1's second dialogue: its line.
/// </summary>
public class ep1talk2 : MonoBehaviour {

	static public int DialogueStep;
}
