/*
 * On every GUI pass this object destroys itself unless songmain.cd is 4.
 */
using UnityEngine;

[System.Serializable]
public class CdSlotFour : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}



	public void OnGUI()
	{
		HideIfNotCdFour();
	}

	public void HideIfNotCdFour()
	{
		if(songmain.cd != 4)
			Destroy(gameObject);
	}
}
