/*
 * Runs a dialogue in which clicks cannot advance past steps 4 and 7: a mouse press there is
 * ignored, so only another write to the public static DialogueStep moves it on. Steps 5, 7, 8 and
 * 9 have no case and draw nothing, steps 1, 3, 4, 6 and 10 clear TextActive themselves so they are
 * drawn once, and step 12 loads backmenu.
 */
using System;
using UnityEngine;
[Serializable]
public class ep1talk8 : MonoBehaviour
{
    [NonSerialized]
    public static bool TextActive;
    [NonSerialized]
    public static int DialogueStep;
    public Animator AyaAnimator;
    public Animator TelerAnimator;
    public Animator chaos;
    public GameObject answer;
    public GameObject name1;
    public GameObject name2;
    public Animator talk;
    public ep1talk8()
    {
    }
    public virtual void Start()
    {
        // Step 0 matches no case; a click or TalkTrigger8.talkstart moves the dialogue to 1.
        DialogueStep = 0;
        this.guiText.text = " ";
        TextActive = true;
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        if (Input.GetMouseButtonDown(0) && !TextActive)
        {
            // Logs the step on every press that finds TextActive false, including presses at the
            // blocked steps 4 and 7.
            Debug.Log(DialogueStep);
            if (DialogueStep != 4 && DialogueStep != 7)
            {
                DialogueStep++;
                TextActive = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // At steps 4, 6 and 10 a release leaves TextActive alone; their cases already set it
            // false when drawn.
            if (DialogueStep != 4 && DialogueStep != 6 && DialogueStep != 10)
            {
                TextActive = false;
            }
        }
        if (TextActive)
        {
            switch (DialogueStep)
            {
                case 1:
                    this.guiText.text = "噗！特雷爾又被電爆了～";
                    this.talk.SetBool("p2", true);
                    TextActive = false;
                    break;
                case 2:
                    this.guiText.text = "可惡…";
                    this.talk.SetBool("p1", true);
                    break;
                case 3:
                    this.guiText.text = "怎麼可能…";
                    this.name1.renderer.enabled = false;
                    this.name2.renderer.enabled = true;
                    this.talk.SetBool("p1", true);
                    TextActive = false;
                    break;
                // Step 4 reveals answer and blanks the text; the dialogue waits here until
                // DialogueStep is set from outside this class.
                case 4:
                    this.guiText.text = " ";
                    this.answer.SetActive(true);
                    TextActive = false;
                    this.talk.SetBool("p2", true);
                    break;
                case 6:
                    this.guiText.text = "死胖子！再比一次！";
                    this.AyaAnimator.SetBool("hot", true);
                    this.talk.SetBool("p1", true);
                    TextActive = false;
                    break;
                // Step 10 sends both characters out and triggers the chaos animator's question
                // bool before the last two lines.
                case 10:
                    this.guiText.text = "欸？就這樣逃掉喔？";
                    this.AyaAnimator.SetBool("out", true);
                    this.TelerAnimator.SetBool("out", true);
                    this.chaos.SetBool("?", true);
                    this.talk.SetBool("p2", true);
                    TextActive = false;
                    break;
                case 11:
                    this.guiText.text = "呵呵";
                    this.talk.SetBool("p2", true);
                    break;
                case 12:
                    this.guiText.text = "呵呵";
                    Application.LoadLevel("backmenu");
                    this.talk.SetBool("p2", true);
                    break;
            }
        }
    }
}
