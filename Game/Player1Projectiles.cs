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
