/*
 * ConfirmScene picks the next scene from Player2Controller.effectChoice; reset clears the normal1
 * and normal2 animator bools and tenormal.
 */
using UnityEngine;

[System.Serializable]
public class teanimation : MonoBehaviour {

	public GameObject TeAnimatorObject;
	public GameObject roleti1;
	public GameObject rolejo1;
	public GameObject rolete1;
	public int tenormal = 0;
	
	public void Start () {

	}
	
	public void Update () {

	}

	public void ConfirmScene(){
		// A choserolete2 or choseroleti2 click sets effectChoice to a nonzero value, which sends
		// this to album.
		if(Player2Controller.effectChoice==0)
			Application.LoadLevel("rolebattle2");
		else
			Application.LoadLevel("album");
	}

	public void reset(){

		TeAnimatorObject.GetComponent<Animator>().SetBool("normal2",false);
		TeAnimatorObject.GetComponent<Animator>().SetBool("normal1",false);
		tenormal=0;
	}
}
