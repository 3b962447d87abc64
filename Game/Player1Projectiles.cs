/*
 * Spawns player one's fire and ray effect clones from prefabs at one fixed point when
 * PlayerOneBattle HP values pass thresholds. It removes both clones once PlayerTwoHpX is -3.15 or
 * more, and starts the hit animation when battlemain.playerhit is 1.
 */
using System;
using UnityEngine;


[Serializable]
public class Player1Projectiles : MonoBehaviour {
    public GameObject tefire;
    public GameObject teray;
    public GameObject tehit;
    public GameObject HpOne;
    public GameObject HpTwo;
    GameObject coby;
    GameObject coby1;
    public virtual void Start (){
    }

    public virtual void Update (){
        // Once PlayerOneHpX reaches -3 or more, a fire clone spawns while none is alive.
        if (!(PlayerOneBattle.PlayerOneHpX < -3) && this.coby == null) {
            this.coby = ((GameObject)(UnityEngine.Object.Instantiate(this.tefire, new Vector3(-6, 0.03f, -0.01859474f), new Quaternion(0, 0, 0, 0))));
        }
        // The ray clone spawns while PlayerTwoHpX is -3.55 or more and no ray clone exists; for
        // example, -3.5 spawns one and -3.6 does not.
        if (!(PlayerOneBattle.PlayerTwoHpX < -3.55f) && this.coby1 == null) {
            this.coby1 = ((GameObject)(UnityEngine.Object.Instantiate(this.teray, new Vector3(-6, 0.03f, -0.01859474f), new Quaternion(0, 0, 0, 0))));
        }
        // Destroy removes the clones; the prefab references stay for later spawns.
        if (!(PlayerOneBattle.PlayerTwoHpX < -3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        // The bool is only set true here, and nothing in this class clears it.
        if ((battlemain.playerhit == 1)) {
            ((Animator)this.tehit.GetComponent(typeof(Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
