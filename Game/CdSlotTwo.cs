/*
 * On every GUI pass this object destroys itself unless songmain.cd is 2.
 */
using UnityEngine;

[System.Serializable]
public class CdSlotTwo : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}

	public void OnGUI()
	{
		HideIfNotCdTwo();
	}

	public void HideIfNotCdTwo()
	{
		if(songmain.cd != 2)
			Destroy(gameObject);
	}
}
