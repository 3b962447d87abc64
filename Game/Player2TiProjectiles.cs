using System;


/// <summary>
/// Same behaviour as the Jo version, with a different spawn point.
/// </summary>
[Serializable]
public class Player2TiProjectiles : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject tifire;
    public UnityEngine.GameObject tiray;
    public UnityEngine.GameObject tihit;
    public UnityEngine.GameObject HpOne;
    public UnityEngine.GameObject HpTwo;
    UnityEngine.GameObject coby;
    UnityEngine.GameObject coby1;
    public virtual void Start (){
    }

    public virtual void Update (){
        // Stays true while HpOne sits at 3.1; a fire clone spawns while none is alive.
        if (!(Player2Controller.Hp1PositionX > 3.15f) && this.coby == null) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.tifire, new UnityEngine.Vector3(3.33f, -0.76f, 1.74f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.6f) && this.coby1 == null) {
            this.coby1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.tiray, new UnityEngine.Vector3(3.33f, -0.76f, 1.74f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // Destroys the spawned clones; the prefab fields stay.
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 2)) {
            ((UnityEngine.Animator)(UnityEngine.Object)this.tihit.GetComponent(typeof(UnityEngine.Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
