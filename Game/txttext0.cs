/*
 * Walks a fixed sequence of dialogue lines, one per mouse click, writing each into the attached
 * GUIText and setting bools on the talk and gesture animators. Progress lives in the static
 * DialogueStep and IsDialogueActive fields, which Start resets so that step 1 shows first. The
 * last step loads another scene.
 */
using UnityEngine;

[System.Serializable]
public class txttext0 : MonoBehaviour {

	[System.NonSerialized]
	static public bool IsDialogueActive;
	[System.NonSerialized]
	static public int DialogueStep;

	public Animator GestureAnimator;

	public GameObject test;

	public Animator talk;
	private GameObject coby; 
	private bool check;
	
	
	public	txttext0 ()	{
	}
	
	public virtual void Start () {		
		DialogueStep=1;
		guiText.text = " ";
		IsDialogueActive = true;
		check = true;

	}
	
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
		// Each step fires once: after showing its line the flag is cleared, so later OnGUI calls
		// do nothing until the next press advances DialogueStep and sets it true again.
		// check latches per press so holding the button doesn't retrigger.
		if (check && Input.GetMouseButtonDown (0)) {
			DialogueStep++;
			IsDialogueActive = true;
			check = false;
		}
		// Releasing the button re-arms check, so the next press can advance the step.
		if (Input.GetMouseButtonUp (0)) check = true;
		if (IsDialogueActive == true) {
			// Once DialogueStep passes 11 no case matches, so further clicks only raise the
			// counter and nothing changes on screen.
			switch (DialogueStep) {
			case 1:
	guiText.text = "核對無誤";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 2:	
		guiText.text = "再次歡迎你來到虛擬學院Teana，\n              你可以放輕鬆一點";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 3:	
		guiText.text = "我將為你介紹學院基礎系統『Spectrum』對戰";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 4:	
		guiText.text = "Spectrum？";
				GestureAnimator.SetBool ("1-3", true);
				talk.SetBool ("p1", true);
				IsDialogueActive = false;
				break;
					
			case 5:	
		guiText.text = "是的，Spectrum對戰為學院基礎系統";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 6:
		guiText.text = "從『Spectrum』對戰中與學員們互相切磋，\n                        追求最高榮耀";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 7:	
		guiText.text = "             在『Spectrum』對戰中，\n系統可以將你腦海所想像的樂器模擬出來";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 8:
		guiText.text = "並透過頻譜的方式表現出你腦海所編織的曲子";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 9:	
		guiText.text = "所以對戰中可能出現與你持有相同樂器的對手";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 10:	
		guiText.text = "                   但即使是同樣的樂器，\n樂曲也會因個人的特色差異呈現不同的頻譜";
				talk.SetBool ("p2", true);
				IsDialogueActive = false;
				break;
					
			case 11:	
		guiText.text = "把樂器模擬出來…曲子變成頻譜…?";
				GestureAnimator.SetBool ("1-3D", true);
				talk.SetBool ("p1", true);
				// The text and animator bools set above are still applied in this call before the
				// new level replaces this scene.
				Application.LoadLevel ("totalk01-1");
				IsDialogueActive = false;
				break;
					
			}		
		}

	}
	 
}
