/*
 * Plays the entry-check dialogue one line per left click, driving the speaker, expression and
 * scene animators, and case 9 loads "toep0-2".
 */
using UnityEngine;

public class ep0talk1 : MonoBehaviour {

	static public bool LineShown;
	static public int LineIndex;
	public Animator Expression;
	public Animator test;
	public Animator talk;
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

		// A press sets LineShown and advances once, and only release clears it; OnGUI can run
		// several times per frame, so this flag keeps one press from skipping lines.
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
				guiText.text="哇！？嚇我一跳！不愧是科技的結晶，好酷！";
				sence.SetBool("in", true);
				talk.SetBool("p1", true);
				Expression.SetBool("!", true);
				LineShown=false;
				break;
				
			case 2:
				guiText.text="你好，歡迎來到人工科技都市Teana";
				Expression.SetBool("!", false);
				test.SetBool("in", true);
				talk.SetBool("p2", true);
				break;
				
			case 3:
				guiText.text="這裡是Teana附設的音樂學院";
				talk.SetBool("p2", true);
				break;
				
			case 4:
				guiText.text="我是入口審核人員";
				talk.SetBool("p2", true);
				break;
				
			case 5:
				guiText.text="請說出你的基本資料";
				talk.SetBool("p2", true);
				break;

			case 6:
				guiText.text="喔喔！是！！";
				talk.SetBool("p1", true);
				Expression.SetBool("!", true);
				break;

			case 7:
				guiText.text="我叫赤羽綾紗，來自日本";
				Expression.SetBool("!", false);
				Expression.SetBool("say", true);
				talk.SetBool("p1", true);
				break;
					
			case 8:
				guiText.text="今年16歲，學號是J20340331";
				talk.SetBool("p1", true);
				break;
					
			case 9:
				guiText.text="資料核對中…";
				Expression.SetBool("say", false);
				talk.SetBool("p2", true);
				Application.LoadLevel("toep0-2");
				break;
			}
			
		}
	}
}
