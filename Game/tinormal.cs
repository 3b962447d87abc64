using System;

[Serializable]
public class tinormal : UnityEngine.MonoBehaviour {
    public int tinormal1;
    public UnityEngine.GameObject tibattle;
    public virtual void Start (){
    }

    public virtual void Update (){
        if ((battlemain.gameover == 1)) {
            ((UnityEngine.Behaviour)((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator)))).enabled = false;
        }
    }

    /// <summary>
    /// Returns 1, 2 or 3, because the upper bound of 4 is excluded.
    /// </summary>
    public virtual void tiRandom (){
        this.tinormal1 = UnityEngine.Random.Range(1, 4);
    }

    public virtual void tiplay (){
        if (((this.tinormal1 == 1) 
                    || (this.tinormal1 == 3))) {
            ((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal1", true);
        }
        if (((this.tinormal1 == 2) 
                    || (this.tinormal1 == 4))) {
            ((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal2", true);
        }
    }

    /// <summary>
    /// Clears every idle flag and zeroes the choice, so tiplay stays silent until tiRandom runs.
    /// </summary>
    public virtual void reset (){
        ((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal1", false);
        ((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal2", false);
        ((UnityEngine.Animator)this.tibattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal3", false);
        this.tinormal1 = 0;
    }

    public virtual void Main (){}
}
