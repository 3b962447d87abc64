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

    public virtual void Start()
    {
    }

    /// <summary>
    /// Checks every frame, so a new effect is spawned each frame while the gauge stays past its
    /// threshold.
    /// </summary>
    public virtual void Update()
    {
        // -3 is the x the first gauge snaps to when full.
        if (PlayerOneBattle.PlayerOneHpX >= -3)
        {
            coby =(GameObject) UnityEngine.Object.Instantiate(jofire,new Vector3(-3.9f,-1.36f,2.5f),new Quaternion(0,0,0,0));
        }
        if (PlayerOneBattle.PlayerTwoHpX >= -3.55f)
        {
            coby =(GameObject) UnityEngine.Object.Instantiate(joray,new Vector3(-3.9f,-1.36f,2.5f),new Quaternion(0,0,0,0));
        }
        // Destroys the prefab fields, not the spawned copies held in coby.
        if (PlayerOneBattle.PlayerTwoHpX >= -3.15f)
        {
            UnityEngine.Object.Destroy(jofire);
            UnityEngine.Object.Destroy(joray);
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
