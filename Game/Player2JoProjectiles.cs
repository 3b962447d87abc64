/*
 * Spawns a jofire clone and a joray clone at one fixed point once Player2Controller's static bar
 * positions are at or below their thresholds, keeping one live clone of each in coby and coby1.
 * Both clones are removed once Hp2PositionX is 3.15 or less, and johit's "hit" flag is set when
 * battlemain.playerhit is 2.
 */
using System;
using UnityEngine;

[Serializable]
public class Player2JoProjectiles : MonoBehaviour {
    public GameObject jofire;
    public GameObject joray;
    public GameObject johit;
    public GameObject HpOne;
    public GameObject HpTwo;
    GameObject coby;
    GameObject coby1;
    public virtual void Start (){
    }

    public virtual void Update (){
        // The bar stays at 3.1, so this is true on every frame; a fire clone spawns while none
        // is alive.
        if (!(Player2Controller.Hp1PositionX > 3.15f) && this.coby == null) {
            this.coby = ((GameObject)(UnityEngine.Object.Instantiate(this.jofire, new Vector3(3.15f, -1.22f, 0), new Quaternion(0, 0, 0, 0))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.6f) && this.coby1 == null) {
            this.coby1 = ((GameObject)(UnityEngine.Object.Instantiate(this.joray, new Vector3(3.15f, -1.22f, 0), new Quaternion(0, 0, 0, 0))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            // Destroy takes effect at the end of the frame, so with Hp2PositionX at 3.0 the joray
            // clone made above is removed, coby1 reads null on the next frame, and another clone
            // spawns.
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 2)) {
            ((Animator)this.johit.GetComponent(typeof(Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
