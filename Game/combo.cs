using UnityEngine;

/// <summary>
/// Episode 0's combo count.
/// </summary>
public class combo : MonoBehaviour {

	static public int eg;
}
