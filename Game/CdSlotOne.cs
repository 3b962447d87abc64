/*
 * On every GUI pass this object destroys itself unless songmain.cd is 1.
 */
using UnityEngine;

[System.Serializable]
public class CdSlotOne : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}

	public void OnGUI()
	{
		HideIfNotCdOne();
	}

	public void HideIfNotCdOne()
	{
		if(songmain.cd != 1)
			Destroy(gameObject);
	}
}
