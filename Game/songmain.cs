using UnityEngine;

/// <summary>
/// The music select's state: the chosen cd, whether it plays, and whether the menu was left back.
/// </summary>
public class songmain : MonoBehaviour {

	static public int cd;
	static public bool cdplay;
	static public bool back;
}
