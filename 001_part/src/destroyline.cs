using UnityEngine;

/// <summary>
/// Both methods are empty, so this component does nothing each frame.
/// </summary>
public class destroyline : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start () {


	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
