using UnityEngine;

/// <summary>
/// The left side's combo count.
/// </summary>
public class lcombo : MonoBehaviour {

	static public int gy;
}
