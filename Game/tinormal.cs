/*
 * Chooses and plays an attack animation on tibattle. tiRandom draws tinormal1 from 1 to 3, since
 * the int Range leaves out 4. tiplay turns that into "normal1" (1 or 3) or "normal2" (2). reset
 * clears the three flags and sets the choice to 0, after which tiplay sets no flag. Once
 * battlemain.gameover is 1, Update disables the animator.
 */
using System;
using UnityEngine;

[Serializable]
public class tinormal : MonoBehaviour {
    public int tinormal1;
    public GameObject tibattle;
    public virtual void Start (){
    }

    public virtual void Update (){
        if ((battlemain.gameover == 1)) {
            ((Animator)this.tibattle.GetComponent(typeof(Animator))).enabled = false;
        }
    }

    public virtual void tiRandom (){
        this.tinormal1 = UnityEngine.Random.Range(1, 4);
    }

    public virtual void tiplay (){
        if (((this.tinormal1 == 1) 
                    || (this.tinormal1 == 3))) {
            ((Animator)this.tibattle.GetComponent(typeof(Animator))).SetBool("normal1", true);
        }
        if (((this.tinormal1 == 2) 
                    || (this.tinormal1 == 4))) {
            ((Animator)this.tibattle.GetComponent(typeof(Animator))).SetBool("normal2", true);
        }
    }

    public virtual void reset (){
        ((Animator)this.tibattle.GetComponent(typeof(Animator))).SetBool("normal1", false);
        ((Animator)this.tibattle.GetComponent(typeof(Animator))).SetBool("normal2", false);
        ((Animator)this.tibattle.GetComponent(typeof(Animator))).SetBool("normal3", false);
        this.tinormal1 = 0;
    }

    public virtual void Main (){}
}
