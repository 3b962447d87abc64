/*
 * Plays the pass-result dialogue one line per left click; step 7 shows the CG panel and step 8
 * loads "menutostory". ep0skip1 jumps straight to step 7 by writing the static index.
 */
using UnityEngine;

public class ep0talkclear : MonoBehaviour {

	static public bool LineShown;
	static public int LineIndex;
	public Animator Expression;
	public Animator test;
	public Animator talk;
	public GameObject CgPanel;
	public Animator sence;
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
			LineIndex++;
			LineShown=true;
		}
		if (Input.GetMouseButtonUp(0)){
			LineShown=false;
		}
		// Each case reruns on every OnGUI pass while the button is held.
		if (LineShown){
			switch (LineIndex){
			case 1:
				guiText.text="系統審核中…";
				sence.SetBool("in", true);
				talk.SetBool("p2", true);
				LineShown=false;
				break;
				
			case 2:
				guiText.text="審核結果，通過！";
				talk.SetBool("p2", true);
				test.SetBool("O", true);
				break;
				
			case 3:
				guiText.text="通…通過了！";
				// Reverts the scene flag that step 1 set.
				sence.SetBool("in", false);
				talk.SetBool("p1", true);
				Expression.SetBool("happy", true);
				break;
				
			case 4:
				guiText.text="恭喜通過入學審核，赤羽綾紗";
				test.SetBool("O", false);
				talk.SetBool("p2", true);
				break;
				
			case 5:
				guiText.text="您已正式成為Teana音樂學院的一份子";
				talk.SetBool("p2", true);
				break;
				
			case 6:
				guiText.text="祝福你達成夢想，追逐榮耀";
				talk.SetBool("p2", true);
				break;
				
			case 7:
				guiText.text=" ";
				CgPanel.SetActive(true);
				break;

			case 8:
				guiText.text=" ";
				Application.LoadLevel("menutostory");
				break;
			}
			
		}
	}
}
