/*
 * Plays one of two random normal attack animations on jobattle. joRandom picks the choice, joplay
 * sets the matching Animator bool, and reset clears the bools and the choice. Update switches the
 * Animator off once battlemain.gameover is 1.
 */
using System;
using UnityEngine;

// battle的jo
[Serializable]
public class jonormal : MonoBehaviour
{
    public int jonormal1;

    public GameObject jobattle;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (battlemain.gameover == 1)
        {
            ((Animator)jobattle.GetComponent(typeof(Animator))).enabled = false;
        }
    }

    public virtual void joRandom()
    {
        // The int overload leaves out its upper bound, so this gives 1, 2 or 3; 1 and 3 both
        // select normal1.
        jonormal1 = UnityEngine.Random.Range(1,4);
    }

    public virtual void joplay()
    {
        if (jonormal1 == 1 || jonormal1 == 3)
        {
            ((Animator)jobattle.GetComponent(typeof(Animator))).SetBool("normal1",true);
        }
        if (jonormal1 == 2 || jonormal1 == 4)
        {
            ((Animator)jobattle.GetComponent(typeof(Animator))).SetBool("normal2",true);
        }
    }

    public virtual void reset()
    {
        ((Animator)jobattle.GetComponent(typeof(Animator))).SetBool("normal1",false);
        ((Animator)jobattle.GetComponent(typeof(Animator))).SetBool("normal2",false);
        ((Animator)jobattle.GetComponent(typeof(Animator))).SetBool("normal3",false);
        jonormal1=0;
    }

    public virtual void Main()
    {
    }
}
