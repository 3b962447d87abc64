/*
 * On every GUI pass this object destroys itself unless songmain.cd is 3.
 */
using UnityEngine;

[System.Serializable]
public class CdSlotThree : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}


	public void OnGUI()
	{
		HideIfNotCdThree();
	}

	public void HideIfNotCdThree()
	{
		if(songmain.cd != 3)
			Destroy(gameObject);
	}
}
