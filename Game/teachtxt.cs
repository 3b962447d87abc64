/*
 * Runs the tutorial as a numbered script. Other scripts set the static Step and raise ShowText;
 * the next OnGUI writes that step's line, swaps the demo object held in coby, and clears ShowText
 * so the step's work runs once. press2 moves Step up by one on each click except at 6 and 8, where
 * the practice notes move it on, and SpiritGauge and the notes also jump it straight to 7, 9 or
 * 10.
 */
using UnityEngine;

[System.Serializable]
public class teachtxt : MonoBehaviour
{
	/// <summary>
	/// coby holds the current demo object; most steps destroy it before spawning the next.
	/// </summary>
	private GameObject coby;
	static public bool ShowText;
	static public int Step;
	public GameObject pointin;
	public GameObject pointmiss;
	public GameObject pointpress;
	public GameObject point;
	public GameObject SpiritPrefab;
	public GameObject SpiritWavePrefab;
	public GameObject SpiritStreakPrefab;
	public GameObject SpiritMaxPrefab;
	public GameObject longpoint;
	public GameObject longpoint1;
	public GameObject creck;
	public GameObject creck1;
	public GameObject creck2;
	public GUIText TitleLabel;
	public GUIText SubtitleLabel;
	public GameObject chosemenu;
	public GameObject bonus;
	public Animator press;
	public Animator BackgroundAnimator;
	// Use this for initialization
	void Start () {
		Step = 1;
		guiText.text = " ";
		ShowText = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () {
	
		if(ShowText)
		{
			// A Step with no case, such as 23, leaves ShowText set and the text unchanged.
			switch(Step) 
			{
			case 1:
			guiText.text = "請注意，我將為你講解音樂競技";
				// Starts the press animation once, on the first line only.
				press.SetBool("pressin", true);
			ShowText = false;
				break;
			case 2:
			guiText.text = "當音樂競技開始時，隨著旋律出現";
				ShowText = false;
				break;
			case 3:
			guiText.text = "畫面中將會出現圓形光環，擴散並且封閉";
				coby = (GameObject)Instantiate (pointin, new Vector3 (4.53f, -2, 0), new Quaternion (0, 0, 0, 0));
				ShowText = false;
				break;
			case 4:
			guiText.text = "在圓環封閉的瞬間按下即可得分";
				Destroy(coby);
				ShowText = false;
				break;
			case 5:
			guiText.text = "但請注意，當按下的時間提早或過慢都會MISS！";
				Destroy(coby);
				coby = (GameObject)Instantiate (pointmiss, new Vector3 (4.53f, -2, 0), new Quaternion (0, 0, 0, 0));
				ShowText = false;
				break;
			case 6:
			guiText.text = "現在請嘗試點擊看看！";
				Destroy(coby);
				// Practice tap note; step 7 comes from it when the player hits it.
				coby = (GameObject)Instantiate (point, new Vector3 (4.53f, -2, 0), new Quaternion (0, 0, 0, 0));
				ShowText = false;
				break;
			case 7:
			guiText.text = " 另外還有需要長時間按住不放的球奏球";
				// coby is replaced without a Destroy here; the practice note from step 6 removes
				// itself through its destroy once it has been hit.
				coby = (GameObject)Instantiate (longpoint, new Vector3 (1.99f, -3.45f, 0), new Quaternion (0, 0, 0, 0));
				ShowText = false;
				break;
			case 8:
			guiText.text = "現在請再次點擊看看！ ";
				Destroy(coby);
				// Practice hold note; step 9 comes from it once a hold is graded.
				coby = (GameObject)Instantiate (longpoint1, new Vector3 (1.95f, -3.43f, 0), new Quaternion (0, 0, 0, 0));
				ShowText = false;
				break;
			case 9:
			// Step 9 is also where a missed ring in point7 sends the tutorial.
			guiText.text = "音樂競技的勝負是靠「士氣值」決定";
				Destroy(coby);
				ShowText = false;
				break;
			case 10:
			guiText.text = "成功點擊時會得到波動";
				ShowText = false;
				Destroy(coby);
				coby = (GameObject)Instantiate(SpiritWavePrefab, new Vector3(4.58f,-2f,0),new Quaternion(0,0,0,0));
				break;
			case 11:
			guiText.text = "連續得分波動將越大";
				ShowText = false;
				Destroy(coby);
				coby = (GameObject)Instantiate(SpiritStreakPrefab, new Vector3(4.56f,-1.98f,0),new Quaternion(0,0,0,0));
				break;
			case 12:
			guiText.text = "累積至最大值時則會轉化為上方的士氣值 ";
				Destroy(coby);
				coby = (GameObject)Instantiate(SpiritMaxPrefab, new Vector3(0,3.99f,0),new Quaternion(0,0,0,0));
				ShowText = false;
				break;
			case 13:
			guiText.text = "最後是旋律提升";
				Destroy(coby);
				ShowText = false;
				break;
			case 14:
			guiText.text = "點擊右下角的「升音符」，分數將會累積更快";
				Destroy(coby);
				coby =(GameObject)Instantiate(bonus, new Vector3(0,-4.2f,0), new Quaternion(0,0,0,0));
				ShowText = false;
				break;
			case 15:
			guiText.text = "但是使用升音符可能導致副作用";
				Destroy(coby);
				ShowText= false;
				break;
			case 16:
			guiText.text = "畫面將隨機產生裂縫，沒有一定能力的話請小心使用";
				Destroy(coby);
				coby = (GameObject)Instantiate(creck, new Vector3(0,1.8f,0), new Quaternion(0,0,0,0));
				ShowText= false;
				break;
			case 17:
			guiText.text = "你問我裂縫是什麼？";
				ShowText= false;
				break;
			case 18:
			guiText.text = "裂縫會使士氣不斷削減";
				ShowText = false;
				break;
			case 19:
			guiText.text = "因此必須滑過隙縫，才可消除";
				Destroy(coby);
				coby = (GameObject)Instantiate(creck1, new Vector3(0,1.8f,0), new Quaternion(0,0,0,0));
				ShowText = false;
				break;
			case 20:
			guiText.text = "不同的裂縫還有許多未知的效果";
				Destroy(coby);
				coby = (GameObject)Instantiate(creck2, new Vector3(0,2.42f,0), new Quaternion(0,0,0,0));
				ShowText =false;
				break;
			case 21:
			guiText.text = "準備好了吧？";
				Destroy(coby);
				ShowText = false;
				break;
			case 22:
			guiText.text = " ";
				Destroy(coby);
				// The last step blanks both labels and opens the choice menu.
				TitleLabel.text = " ";
				SubtitleLabel.text = "  ";
				coby = (GameObject)Instantiate(chosemenu,new Vector3(0,0,0), new Quaternion(0,0,0,0));
				ShowText = false;
				break;
			}


		}
	}

}
