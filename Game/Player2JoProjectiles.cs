using System;

/// <summary>
/// Player two's Jo effects, driven by Player2Controller's published bar positions.
/// </summary>
[Serializable]
public class Player2JoProjectiles : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject jofire;
    public UnityEngine.GameObject joray;
    public UnityEngine.GameObject johit;
    public UnityEngine.GameObject HpOne;
    public UnityEngine.GameObject HpTwo;
    UnityEngine.GameObject coby;
    UnityEngine.GameObject coby1;
    public virtual void Start (){
    }

    public virtual void Update (){
        // The bar stays at 3.1, so this is true on every frame; a fire clone spawns while none
        // is alive.
        if (!(Player2Controller.Hp1PositionX > 3.15f) && this.coby == null) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.jofire, new UnityEngine.Vector3(3.15f, -1.22f, 0), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.6f) && this.coby1 == null) {
            this.coby1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.joray, new UnityEngine.Vector3(3.15f, -1.22f, 0), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // The destroy threshold is lower than the ray threshold of 3.6, so the ray spawns first.
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 2)) {
            ((UnityEngine.Animator)(UnityEngine.Object)this.johit.GetComponent(typeof(UnityEngine.Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
