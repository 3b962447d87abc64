/*
 * Runs a seven-step click-through dialogue through the shared statics DialogueStep and TextActive.
 * A mouse press advances the step only while TextActive is false and sets it true so that step's
 * case is drawn; release clears it, which allows one step per click. Each case sets the text and a
 * p1 or p2 speaker bool on talk, and steps 3 to 6 hand the stage between portraits before step 7
 * loads the next scene.
 */
using System;
using UnityEngine;
[Serializable]
public class ep1talk6 : MonoBehaviour
{
    [NonSerialized]
    public static bool TextActive;
    [NonSerialized]
    public static int DialogueStep;
    public GameObject Portrait1;
    public GameObject Portrait2;
    public GameObject Portrait3;
    public GameObject chaos;
    public GameObject name1;
    public GameObject name2;
    public GameObject CgObject;
    public Animator talk;
    public ep1talk6()
    {
    }
    public virtual void Start()
    {
        // Step 0 matches no case, so nothing is drawn until a click or TalkTrigger6.talkstart
        // moves the step to 1.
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
            DialogueStep++;
            TextActive = true;
        }
        if (Input.GetMouseButtonUp(0)) TextActive = false;
        if (TextActive)
        {
            switch (DialogueStep)
            {
                case 1:
                    this.guiText.text = "這怎麼可能…";
                    this.talk.SetBool("p2", true);
                    // Only step 1 clears TextActive itself, so it is drawn once; later steps are
                    // redrawn on every OnGUI pass until the button is released.
                    TextActive = false;
                    break;
                case 2:
                    this.guiText.text = "不怎麼樣的兩人因為合作互補竟然能有這樣的水準…";
                    this.talk.SetBool("p2", true);
                    break;
                // Steps 3 to 5 hand portraits over: each starts the outgoing one's out animation
                // and activates the next, and the one before is deactivated a step later, ending
                // with Portrait2 at step 6.
                case 3:
                    this.guiText.text = "這是什麼戰鬥模式…真奇怪…";
                    ((Animator)this.chaos.GetComponent(typeof(Animator))).SetBool("out", true);
                    // name1 and name2 swap which name label is rendered.
                    this.name1.renderer.enabled = false;
                    this.name2.renderer.enabled = true;
                    this.Portrait1.SetActive(true);
                    this.talk.SetBool("p1", true);
                    break;
                case 4:
                    this.guiText.text = "從王者上任後就好久沒看見的合作對戰？";
                    this.chaos.SetActive(false);
                    ((Animator)this.Portrait1.GetComponent(typeof(Animator))).SetBool("out", true);
                    this.Portrait2.SetActive(true);
                    this.talk.SetBool("p2", true);
                    break;
                case 5:
                    this.guiText.text = "哇，這兩個人好厲害…合奏的音樂真好聽";
                    ((Animator)this.Portrait2.GetComponent(typeof(Animator))).SetBool("out", true);
                    this.Portrait3.SetActive(true);
                    this.Portrait1.SetActive(false);
                    this.talk.SetBool("p1", true);
                    break;
                case 6:
                    this.guiText.text = " ";
                    this.Portrait2.SetActive(false);
                    this.CgObject.SetActive(true);
                    this.talk.SetBool("p1", true);
                    break;
                case 7:
                    this.guiText.text = " ";
                    this.talk.SetBool("p1", true);
                    Application.LoadLevel("toep1-clear2");
                    break;
            }
        }
    }
}
