using UnityEngine;

/// <summary>
/// Episode 0's ring game: the lane counter and the tallies of its grades.
/// </summary>
public class ep0main : MonoBehaviour {

	static public int area1;
	static public int bad;
	static public int good;
	static public int prefect;
	static public int miss;
}
