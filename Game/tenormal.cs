/*
 * Chooses and plays an attack animation on tebattle. teRandom stores 1, 2 or 3, because the int
 * Range excludes its upper bound. teplay then sets "normal1" for 1 or 3 and "normal2" for 2. reset
 * clears "normal1" to "normal3" and zeroes the choice, so teplay after reset sets nothing. Update
 * switches the animator off once battlemain.gameover is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class tenormal : MonoBehaviour {
    public int tenormal1;
    public GameObject tebattle;
    public virtual void Start (){
    }

    public virtual void Update (){
        if ((battlemain.gameover == 1)) {
            ((Animator)this.tebattle.GetComponent(typeof(Animator))).enabled = false;
        }
    }

    public virtual void teRandom (){
        this.tenormal1 = UnityEngine.Random.Range(1, 4);
    }

    public virtual void teplay (){
        if (((this.tenormal1 == 1) 
                    || (this.tenormal1 == 3))) {
            ((Animator)this.tebattle.GetComponent(typeof(Animator))).SetBool("normal1", true);
        }
        if (((this.tenormal1 == 2) 
                    || (this.tenormal1 == 4))) {
            ((Animator)this.tebattle.GetComponent(typeof(Animator))).SetBool("normal2", true);
        }
    }

    public virtual void reset (){
        ((Animator)this.tebattle.GetComponent(typeof(Animator))).SetBool("normal1", false);
        ((Animator)this.tebattle.GetComponent(typeof(Animator))).SetBool("normal2", false);
        ((Animator)this.tebattle.GetComponent(typeof(Animator))).SetBool("normal3", false);
        this.tenormal1 = 0;
    }

    public virtual void Main (){}
}
