/*
 * Advances the opening cutscene one step per left click, each step setting text, panels or
 * animator flags, until case 6 loads the next scene. The step index is static so talk1.talkstart
 * can set it from outside.
 */
using UnityEngine;

public class ep0talk0 : MonoBehaviour {
	
	static public bool LineShown;
	static public int LineIndex;
	public Animator Expression;
	public GameObject CgPanel;
	public GameObject CgPanelTwo;
	public GameObject CgPanelThree;
	public Animator talk;
	
	void Awake()
	{
		// MusicKeeper keeps its object across scene loads while this is true and destroys it
		// otherwise.
		MusicKeeper.music = true;
	}
	
	// Use this for initialization
	void Start () {
		// Index 0 matches no case, so nothing shows until a click or talk1.talkstart moves it to
		// 1.
		LineIndex=0;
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
		if (LineShown){
			switch (LineIndex){
			case 1:
				guiText.text="咦？地圖標示入口在這裡？怎麼沒門呀？";
				talk.SetBool("p1", true);
				LineShown=false;
				break;
				
			case 2:
				guiText.text=" ";
				CgPanel.SetActive(true);
				break;
				
			case 3:
				guiText.text=" ";
				CgPanelTwo.GetComponent<Animator>().SetBool("w2", true);
				break;
				
			case 4:
				guiText.text=" ";
				CgPanelTwo.GetComponent<Animator>().SetBool("w3", true);
				break;
				
			case 5:
				guiText.text=" ";
				CgPanel.GetComponent<Animator>().SetBool("out", true);
				CgPanelTwo.SetActive(false);
				CgPanelThree.SetActive(true);
				break;

			case 6:
				Application.LoadLevel("toep0-1");
				break;
			}

		}
	}
	
}
