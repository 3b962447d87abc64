/*
 * Turns clicks on the three role slots off and on: reset disables their colliders and sets all
 * three rolemain card states to 2, open re-enables the colliders, and destroy removes this object.
 */
using UnityEngine;

public class RoleSlotController : MonoBehaviour {
    public GameObject roleti1,rolejo1,rolete1;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
    public void  reset()
    {
        roleti1.collider.enabled = false;
        rolejo1.collider.enabled = false;
        rolete1.collider.enabled = false;
        rolemain.TiCardState=2;
        rolemain.TeCardState=2;
        rolemain.JoCardState=2;
    }

    public void open()
    {
        rolejo1.collider.enabled = true;
        roleti1.collider.enabled = true;
        rolete1.collider.enabled = true;
    }
	public void destroy()
	{
		Destroy(gameObject);
	}

}
