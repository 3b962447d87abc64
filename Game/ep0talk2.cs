/*
 * Continues the dialogue with the same click-per-line loop as the other talk scripts. Step 12
 * turns off the kept music and starts the warning sound, and the last case, 17, activates
 * skipmenu.
 */
using UnityEngine;

public class ep0talk2 : MonoBehaviour {

	static public bool LineShown;
	static public int LineIndex;
	public Animator Expression;
	public Animator test;
	public Animator talk;
	public GameObject skipmenu;
	public Animator sence;
	public GameObject warning;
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
		
		// Only a press while LineShown is false advances, and the flag stays true until release,
		// so repeated OnGUI passes in one frame advance at most one line.
		if (Input.GetMouseButtonDown(0)&&!LineShown){
			LineIndex++;
			LineShown=true;
		}
		if (Input.GetMouseButtonUp(0)){
			LineShown=false;
		}
		// While the button is held, the matching case reruns on each pass, so its text and flags
		// are reapplied; past 17 no case matches and the last text stays.
		if (LineShown){
			switch (LineIndex){
			case 1:
				guiText.text="核對無誤！";
				talk.SetBool("p2", true);
				LineShown=false;
				sence.SetBool("in", true);
				break;
				
			case 2:
				guiText.text="再次歡迎你來到Teana音樂學院";
				talk.SetBool("p2", true);
				break;
				
			case 3:
				guiText.text="我將為你介紹學院的競技方式音樂對戰系統";
				test.SetBool("B", true);
				talk.SetBool("p2", true);
				break;
				
			case 4:
				guiText.text="音樂對戰？那是什麼？";
				Expression.SetBool("suspecttalk", true);
				talk.SetBool("p1", true);
				break;

			case 5:
				guiText.text="對戰是為了讓學員們互相切磋音樂技術 \n      追求最高的榮耀而設計";
				Expression.SetBool("suspecttalk", false);
				talk.SetBool("p2", true);
				break;

			case 6:
				guiText.text="系統可以記錄學員們演奏的數據";
				talk.SetBool("p2", true);
				break;
					
			case 7:
				guiText.text="轉化成為『士氣值』，並判定對戰的勝負";
				talk.SetBool("p2", true);
				break;
					
			case 8:
				guiText.text="所以對戰中即使出現相同樂器的對手";
				talk.SetBool("p2", true);
				break;
					
			case 9:
				guiText.text="也會因為個人的素質與體力呈現不同戰果";
				talk.SetBool("p2", true);
				break;
			
			case 10:
				guiText.text="也就是說即使是很不厲害的人，也可能因為體力比較好";
				Expression.SetBool("?", true);
				talk.SetBool("p1", true);
				break;

			case 11:
				guiText.text="支撐得時間比較久而有機會獲勝囉";
				talk.SetBool("p1", true);
				break;

			case 12:
				guiText.text="最後階段審核即將開始，學員『赤羽綾紗』請準備";
				// MusicKeeper destroys its object on its next OnGUI once this is false.
				MusicKeeper.music = false;
				Expression.SetBool("?", false);
				talk.SetBool("p2", true);
				sence.SetBool("w", true);
				// Warning sound starts here, once; staying on this case while held does not restart it.
				if (!warning.audio.isPlaying) warning.audio.Play();
				break;

			case 13:
				guiText.text="系統將於10秒後開始";
				talk.SetBool("p2", true);
				break;

			case 14:
				guiText.text="（咦？等等…不讓我問啊…？）";
				Expression.SetBool("ha", true);
				talk.SetBool("p1", true);
				break;

			case 15:
				guiText.text="首先，我將為你解說基本操作介面…";
				test.SetBool("C", true);
				talk.SetBool("p2", true);
				break;
				
			case 16:
				guiText.text="等等！！";
				Expression.SetBool("ha", false);
				Expression.SetBool("say", true);
				talk.SetBool("p1", true);
				break;
				
			case 17:
				guiText.text="等等！！";
				skipmenu.SetActive(true);
				break;
			}
			
		}
	}
}
