/*
 * Hooks for the ep1talk1 dialogue: p1reset and p2reset clear the talk Animator's p1 and p2 bools,
 * and talkstart sets pressin on press and puts ep1talk1 at step 1.
 */
using System;
using UnityEngine;
[Serializable]
public class talkep1 : MonoBehaviour
{
    public Animator talk;
    public Animator press;
    public talkep1()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void p1reset()
    {
        this.talk.SetBool("p1", false);
    }
    public virtual void p2reset()
    {
        this.talk.SetBool("p2", false);
    }
    public virtual void talkstart()
    {
        this.press.SetBool("pressin", true);
        ep1talk1.DialogueStep = 1;
    }
}
