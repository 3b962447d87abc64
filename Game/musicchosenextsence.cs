/*
 * Start disables the ball's collider and sets songmain.back; LoadNextScene loads backmenu when
 * nextep.myep is 0, else tobattle2 for cd 1 and loading1 for cd 2.
 */
using UnityEngine;

[System.Serializable]
public class musicchosenextsence : MonoBehaviour {

	public GameObject ball;
	
	public void Start () {
		ball.collider.enabled = false;
		songmain.back = true;
	}
	
	public void Update () {
	
	}

	public void LoadNextScene(){
		if(nextep.myep == 0){
			Application.LoadLevel("backmenu");

		}else if(songmain.cd ==1){
		 	Application.LoadLevel("tobattle2");

		}
		else if(songmain.cd == 2){
		 	Application.LoadLevel("loading1");

		}
		
	}
}
