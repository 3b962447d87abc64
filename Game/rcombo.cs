using UnityEngine;

/// <summary>
/// The right side's combo count.
/// </summary>
public class rcombo : MonoBehaviour {

	static public int gz;
}
