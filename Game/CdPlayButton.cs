/*
 * cdplay sets the shared songmain.cd to 1 and raises songmain.cdplay.
 */
using UnityEngine;

[System.Serializable]
public class CdPlayButton : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}

	public void cdplay(){
		songmain.cd = 1;
		songmain.cdplay = true;
	}
}
