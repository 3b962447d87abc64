using UnityEngine;

/// <summary>
/// Holds the scene chosen at the tutorial's end; static so answer buttons can set it.
/// </summary>
public class epgamenextsence : MonoBehaviour {

	static public int nextsence;
}
