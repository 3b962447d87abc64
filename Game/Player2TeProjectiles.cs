using System;


/// <summary>
/// Same behaviour as the Jo version, with a different spawn point.
/// </summary>
[Serializable]
public class Player2TeProjectiles : UnityEngine.MonoBehaviour {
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
        // Stays true while HpOne sits at 3.1; a fire clone spawns while none is alive.
        if (!(Player2Controller.Hp1PositionX > 3.15f) && this.coby == null) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.tefire, new UnityEngine.Vector3(3.9f, -2.2f, 3.8f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.6f) && this.coby1 == null) {
            this.coby1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.teray, new UnityEngine.Vector3(3.9f, -2.2f, 3.8f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // Destroys the spawned clones; the prefab fields stay.
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            UnityEngine.Object.Destroy(this.coby);
            UnityEngine.Object.Destroy(this.coby1);
        }
        if ((battlemain.playerhit == 2)) {
            ((UnityEngine.Animator)(UnityEngine.Object)this.tehit.GetComponent(typeof(UnityEngine.Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
