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
    public virtual void Start (){
    }

    public virtual void Update (){
        // Stays true while HpOne sits at 3.1, so a fire clone spawns every frame.
        if (!(Player2Controller.Hp1PositionX > 3.15f)) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.tefire, new UnityEngine.Vector3(3.9f, -2.2f, 3.8f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        if (!(Player2Controller.Hp2PositionX > 3.6f)) {
            this.coby = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.teray, new UnityEngine.Vector3(3.9f, -2.2f, 3.8f), new UnityEngine.Quaternion(((float)(0)), ((float)(0)), ((float)(0)), ((float)(0))))));
        }
        // Destroys the prefab fields and not the spawned clones.
        if (!(Player2Controller.Hp2PositionX > 3.15f)) {
            UnityEngine.Object.Destroy(this.tefire);
            UnityEngine.Object.Destroy(this.teray);
        }
        if ((battlemain.playerhit == 2)) {
            ((UnityEngine.Animator)(UnityEngine.Object)this.tehit.GetComponent(typeof(UnityEngine.Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main (){}
}
