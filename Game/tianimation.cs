/*
 * ConfirmScene picks the next scene from Player2Controller.effectChoice; reset clears the normal1
 * and normal2 animator bools and tinormal.
 */
using UnityEngine;

[System.Serializable]
public class tianimation : MonoBehaviour {

	public GameObject TiAnimatorObject;
	public GameObject roleti1;
	public GameObject rolejo1;
	public GameObject rolete1;
	public int tinormal = 0;
	
	public void Start () {

	}
	
	public void Update () {
	
	}

	public void ConfirmScene(){
		// A choseroleti2 or choserolete2 click sets effectChoice to a nonzero value, which sends
		// this to album.
		if(Player2Controller.effectChoice==0)
			Application.LoadLevel("rolebattle2");
		else
			Application.LoadLevel("album");
	}

	public void reset(){

		TiAnimatorObject.GetComponent<Animator>().SetBool("normal2",false);
		TiAnimatorObject.GetComponent<Animator>().SetBool("normal1",false);
		tinormal=0;
	}
}
