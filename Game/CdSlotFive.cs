/*
 * On every GUI pass this object destroys itself unless songmain.cd is 5.
 */
using UnityEngine;

[System.Serializable]
public class CdSlotFive : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}


	public void OnGUI()
	{
		HideIfNotCdFive();
	}

	public void HideIfNotCdFive()
	{
		if(songmain.cd != 5)
			Destroy(gameObject);
	}
}
