using System;
using UnityEngine;

[Serializable]
public class PlayerOneAttackFx : MonoBehaviour
{
    public GameObject jofire;

    public GameObject joray;

    public GameObject johit;

    public GameObject hp1;
    public GameObject hp2;

    private GameObject coby;
    private GameObject coby1;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Checks every frame, and spawns an effect once its gauge is past its threshold while no copy
    /// of it is alive.
    /// </summary>
    public virtual void Update()
    {
        // -3 is the x the first gauge snaps to when full.
        if (PlayerOneBattle.PlayerOneHpX >= -3 && coby == null)
        {
            coby =(GameObject) UnityEngine.Object.Instantiate(jofire,new Vector3(-3.9f,-1.36f,2.5f),new Quaternion(0,0,0,0));
        }
        if (PlayerOneBattle.PlayerTwoHpX >= -3.55f && coby1 == null)
        {
            coby1 =(GameObject) UnityEngine.Object.Instantiate(joray,new Vector3(-3.9f,-1.36f,2.5f),new Quaternion(0,0,0,0));
        }
        // Removes the spawned copies; the prefab fields stay for the next fill.
        if (PlayerOneBattle.PlayerTwoHpX >= -3.15f)
        {
            UnityEngine.Object.Destroy(coby);
            UnityEngine.Object.Destroy(coby1);
        }
        
        // Plays the hit animation when a player's second gauge fills.
        if (battlemain.playerhit == 1)
        {
            ((Animator)johit.GetComponent(typeof(Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main()
    {
    }
}
