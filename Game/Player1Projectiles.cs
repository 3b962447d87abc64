using System;


/// <summary>
/// Spawns player one's fire and ray effects from the health bar positions that PlayerOneBattle
/// publishes, and starts the hit animation when battlemain.playerhit is 1.
/// </summary>
[Serializable]
public class Player1Projectiles : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject tefire;
    public UnityEngine.GameObject teray;
    public UnityEngine.GameObject tehit;
    public UnityEngine.GameObject HpOne;
    public UnityEngine.GameObject HpTwo;
    UnityEngine.GameObject coby;
    UnityEngine.GameObject coby1;
    public virtual void Start (){
    }

    public virtual void Update (){
        // Once PlayerOneHpX reaches -3 or more, a fire clone spawns while none is alive.
        if (!(PlayerOneBattle.PlayerOneHpX < -3) && this.coby == null) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.tefire, new UnityEngine.Vector3(-6, 0.03f, -0.01859474f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // The ray threshold is -3.55, so the ray starts before the destroy check at -3.15 does.
        if (!(PlayerOneBattle.PlayerTwoHpX < -3.55f) && this.coby1 == null) {
            this.coby1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.teray, new UnityEngine.Vector3(-6, 0.03f, -0.01859474f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // Destroy removes the clones; the prefab references stay for later spawns.
        if (!(PlayerOneBattle.PlayerTwoHpX < -3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 1)) {
            ((UnityEngine.Animator)this.tehit.GetComponent(typeof(UnityEngine.Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}


/// <summary>
/// Picks a random idle attack for the te fighter and freezes its Animator when the game is over.
/// </summary>
[Serializable]
public class tenormal : UnityEngine.MonoBehaviour {
    public int tenormal1;
    public UnityEngine.GameObject tebattle;
    public virtual void Start (){
    }

    public virtual void Update (){
        if ((battlemain.gameover == 1)) {
            ((UnityEngine.Behaviour)((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator)))).enabled = false;
        }
    }

    public virtual void teRandom (){
        // The int overload of Random.Range excludes its upper bound, so tenormal1 is 1, 2 or 3.
        this.tenormal1 = UnityEngine.Random.Range(1, 4);
    }

    /// <summary>
    /// Since tenormal1 is 1 to 3, normal1 plays for 1 or 3 and normal2 for 2, and the value 4 never
    /// comes from teRandom.
    /// </summary>
    public virtual void teplay (){
        if (((this.tenormal1 == 1) 
                    || (this.tenormal1 == 3))) {
            ((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal1", true);
        }
        if (((this.tenormal1 == 2) 
                    || (this.tenormal1 == 4))) {
            ((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal2", true);
        }
    }

    /// <summary>
    /// Clears all three idle bools, including normal3, which teplay never sets, and zeroes the
    /// choice so teplay does nothing until teRandom runs again.
    /// </summary>
    public virtual void reset (){
        ((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal1", false);
        ((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal2", false);
        ((UnityEngine.Animator)this.tebattle.GetComponent(typeof(UnityEngine.Animator))).SetBool("normal3", false);
        this.tenormal1 = 0;
    }

    public virtual void Main (){}
}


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
