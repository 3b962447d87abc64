/*
 * Plays the failed-check dialogue with the shared click-per-line loop, but step 3 shows the answer
 * panel and holds until answer3 or answer4 writes the index. From 5 the next click loads "loading"
 * via step 6; from 7 it loads "backmenu" via step 8.
 */
using UnityEngine;

public class ep0talkfail : MonoBehaviour {

	static public bool LineShown;
	static public int LineIndex;
	public Animator Expression;
	public Animator test;
	public Animator talk;
	public GameObject answer;
	public Animator sence;
	public GameObject fail;
	public GameObject same;
	// Use this for initialization
	void Start () {
		LineIndex=1;
		guiText.text=" ";
		LineShown=true;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnGUI () {
		
		if (Input.GetMouseButtonDown(0)&&!LineShown){
			// At 3 and 6 a press neither advances nor sets LineShown, so at 3 only an answer
			// button moves on.
			if (LineIndex==3||LineIndex==6){
				LineIndex+=0;
			}else{
				LineIndex++;
				LineShown=true;
			}
		}
		if (Input.GetMouseButtonUp(0)){
			// Releases at 3, 5 and 7 keep LineShown true, so the flag the answer buttons set on a
			// release is not lost and the step still shows.
			if (LineIndex==3||LineIndex==5||LineIndex==7){
			}else{
				LineShown=false;
			}
		}
		if (LineShown){
			switch (LineIndex){
			case 1:
				guiText.text="系統審核中…";
				sence.SetBool("in", true);
				talk.SetBool("p2", true);		
				LineShown=false;
				break;
				
			case 2:
				guiText.text="審核結果，未通過！";

				talk.SetBool("p2", true);
				test.SetBool("X", true);
				// Swaps the running clip for the fail sound, started once while the click is held.
				same.audio.Stop();
				if (!fail.audio.isPlaying) fail.audio.Play();
				break;
				
			case 3:
				guiText.text=" ";
				answer.SetActive(true);
				break;

			case 5:
				guiText.text="請再給我一次機會！";
				Expression.SetBool("flighty", true);
				talk.SetBool("p1", true);
				LineShown=false;
				break;


			case 6:
				guiText.text="請再給我一次機會！";
				Application.LoadLevel("loading");
				talk.SetBool("p1", true);
				break;
				
			case 7:
				guiText.text="嗚嗚嗚～";
				Expression.SetBool("sad", true);
				talk.SetBool("p1", true);
				LineShown=false;
				break;
				
			case 8:
				guiText.text="嗚嗚嗚～";
				Application.LoadLevel("backmenu");
				break;
			}
			
		}
	}
}
