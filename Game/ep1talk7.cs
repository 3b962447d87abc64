/*
 * Runs a 17-step click-through conversation through the shared statics DialogueStep and
 * TextActive. A mouse press advances the step only while TextActive is false and sets it true so
 * the step's case is drawn; release clears it, which allows one step per click. Each case sets the
 * text, raises a p1 or p2 speaker bool on talk and may switch character animations or show
 * objects, and step 17 loads the next scene.
 */
using System;
using UnityEngine;
[Serializable]
public class ep1talk7 : MonoBehaviour
{
    [NonSerialized]
    public static bool TextActive;
    [NonSerialized]
    public static int DialogueStep;
    public Animator AyaAnimator;
    public Animator TelerAnimator;
    public GameObject black;
    public GameObject board;
    public GameObject CgObject;
    public Animator talk;
    public ep1talk7()
    {
    }
    public virtual void Start()
    {
        // Starting at 1 with TextActive true shows the first line on the first OnGUI pass without
        // any click.
        DialogueStep = 1;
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
                    this.guiText.text = "特雷爾…合奏到底是好還是壞？";
                    this.talk.SetBool("p1", true);
                    // Only step 1 clears TextActive itself; every other step is redrawn on each
                    // pass until the button is released.
                    TextActive = false;
                    break;
                case 2:
                    this.guiText.text = "有人說奇怪、有人說厲害？";
                    this.talk.SetBool("p1", true);
                    break;
                case 3:
                    this.guiText.text = "我只知道，Jocker上任後的世代就沒人嘗試過合奏";
                    // TelerAnimator's talk bool is on for steps 3 and 4 and switched off again at
                    // step 5.
                    this.TelerAnimator.SetBool("talk", true);
                    this.talk.SetBool("p2", true);
                    break;
                case 4:
                    this.guiText.text = "在別人眼裡合奏就是異類呢";
                    this.talk.SetBool("p2", true);
                    break;
                case 5:
                    this.guiText.text = "我一直有找人嘗試合奏，但是很多人都跟隨Jocker的理念";
                    this.TelerAnimator.SetBool("talk", false);
                    this.talk.SetBool("p2", true);
                    break;
                case 6:
                    this.guiText.text = "不是被拒絕、就是音樂無法共鳴";
                    this.talk.SetBool("p2", true);
                    break;
                case 7:
                    this.guiText.text = "妳是第一個和我合奏成功呢！";
                    this.talk.SetBool("p2", true);
                    break;
                case 8:
                    this.guiText.text = "嘿嘿嘿～沒有啦～只有我什麼的太誇張了～";
                    // The sorry, serious and shy bools are only ever set true here, so those
                    // animation states stay selected for the rest of the scene.
                    this.AyaAnimator.SetBool("sorry", true);
                    this.talk.SetBool("p1", true);
                    break;
                case 9:
                    this.guiText.text = "綾紗！我、我有話想對你說！";
                    this.TelerAnimator.SetBool("serious", true);
                    this.talk.SetBool("p2", true);
                    break;
                case 10:
                    this.guiText.text = "等等…在這裡？";
                    this.AyaAnimator.SetBool("shy", true);
                    this.talk.SetBool("p1", true);
                    break;
                case 11:
                    this.guiText.text = "我們被圍觀欸…";
                    this.talk.SetBool("p1", true);
                    break;
                case 12:
                    this.guiText.text = "我還沒準備好";
                    this.talk.SetBool("p1", true);
                    break;
                case 13:
                    this.guiText.text = "我們…";
                    // black and board are only activated, at steps 13 and 16, and stay on until
                    // the scene changes.
                    this.black.SetActive(true);
                    this.talk.SetBool("p2", true);
                    break;
                case 14:
                    this.guiText.text = "嗯…？";
                    this.talk.SetBool("p1", true);
                    break;
                case 15:
                    this.guiText.text = "快逃呀！";
                    this.talk.SetBool("p2", true);
                    break;
                case 16:
                    this.guiText.text = "…";
                    this.board.SetActive(true);
                    this.talk.SetBool("p1", true);
                    break;
                case 17:
                    this.guiText.text = "…";
                    this.talk.SetBool("p1", true);
                    // Step 17 leaves the conversation by loading the menutostory scene.
                    Application.LoadLevel("menutostory");
                    break;
            }
        }
    }
}
