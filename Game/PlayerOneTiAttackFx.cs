using System;
using UnityEngine;

[Serializable]
public class PlayerOneTiAttackFx : MonoBehaviour
{
    public GameObject tifire;

    public GameObject tiray;

    public GameObject tihit;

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
        if (PlayerOneBattle.PlayerOneHpX >= -3 && coby == null)
        {
            // Spawn point differs from the other character's effects.
            coby =(GameObject) UnityEngine.Object.Instantiate(tifire,new Vector3(-2.96f,-1.3f,0),new Quaternion(0,0,0,0));
        }
        if (PlayerOneBattle.PlayerTwoHpX >= -3.55f && coby1 == null)
        {
            coby1 =(GameObject) UnityEngine.Object.Instantiate(tiray,new Vector3(-2.96f,-1.3f,0),new Quaternion(0,0,0,0));
        }
        // Removes the spawned copies; the prefab fields stay for the next fill.
        if (PlayerOneBattle.PlayerTwoHpX >= -3.15f)
        {
            UnityEngine.Object.Destroy(coby);
            UnityEngine.Object.Destroy(coby1);
        }
        
        
        // Plays the hit animation when the second gauge fills.
        if (battlemain.playerhit == 1)
        {
            ((Animator)tihit.GetComponent(typeof(Animator))).SetBool("hit", true);
        }
    }

    public virtual void Main()
    {
    }
}
