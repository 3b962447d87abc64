using UnityEngine;

/// <summary>
/// Start and Update are empty; its other part (destroyline.Trigger.cs) removes the object when a "ball" enters.
/// </summary>
public partial class destroyline : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start () {


	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
