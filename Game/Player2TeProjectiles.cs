/*
 * Spawns player two's fire and ray effect clones at one fixed point as the HP-bar positions
 * published by Player2Controller move left. It removes both clones once HpTwo's x is 3.15 or less,
 * and starts the hit animation when battlemain.playerhit is 2.
 */
using System;
using UnityEngine;


[Serializable]
public class Player2TeProjectiles : MonoBehaviour {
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
        // Stays true while HpOne sits at 3.1; a fire clone spawns while none is alive.
        if (!(Player2Controller.Hp1PositionX > 3.15f) && this.coby == null) {
            this.coby = ((GameObject)(UnityEngine.Object.Instantiate(this.tefire, new Vector3(3.9f, -2.2f, 3.8f), new Quaternion(0, 0, 0, 0))));
        }
        // With mp 1 from x 4, HpTwo reads 3.85, 3.7 and 3.55 after three goals, so the ray first
        // spawns at 3.55.
        if (!(Player2Controller.Hp2PositionX > 3.6f) && this.coby1 == null) {
            this.coby1 = ((GameObject)(UnityEngine.Object.Instantiate(this.teray, new Vector3(3.9f, -2.2f, 3.8f), new Quaternion(0, 0, 0, 0))));
        }
        // Destroys the spawned clones; the prefab fields stay.
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 2)) {
            ((Animator)this.tehit.GetComponent(typeof(Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
