using UnityEngine;

/// <summary>
/// The story battle: six lane counters, hit and miss tallies of each side, and the two health bars' widths.
/// </summary>
public class storymain00 : MonoBehaviour {

	static public int area1, area2, area3, area4, area5, area6;
	static public int rhit, rmiss, lhit, lmiss;
	static public float hp1x, hp2x;
}
