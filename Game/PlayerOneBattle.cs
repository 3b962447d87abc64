/*
 * Drives player one's two gauge objects, hp1 and hp2. Each frame it copies their x positions into
 * static fields that other scripts read. On each goal flagged by battlemain.LastGoalPlayer, it
 * slides the active gauge right by 0.15 times the mode's step. hp1 fills first; when hp2 also
 * fills, it sets battlemain.playerhit and moves both gauges back to x -4.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerOneBattle : MonoBehaviour
{
    [NonSerialized]
    public static int SelectedMode;

    public GameObject NormalObject;
    public GameObject SecondObject;
    public GameObject ThirdObject;

    private int mp;
    private int mp2;
    
    // 第一球
    public GameObject hp1;

    // 第二球
    public GameObject hp2;

    [NonSerialized]
    public static int p1miss;

    [NonSerialized]
    public static int GetCount;
    
    [NonSerialized]
    public static float PlayerOneHpX;
    
    [NonSerialized]
    public static float PlayerTwoHpX;

    private GameObject coby;

    /// <summary>
    /// Mode 1 keeps NormalObject with step 2, mode 2 keeps ThirdObject with step 3, and mode 3
    /// keeps SecondObject with step 1. Any other mode destroys nothing and leaves mp at 0, so goals
    /// never move a gauge.
    /// </summary>
    public virtual void Awake()
    {
        if (SelectedMode == 1)
        {
            UnityEngine.Object.Destroy(ThirdObject);
            UnityEngine.Object.Destroy(SecondObject);
            mp = 2;
        }
        if (SelectedMode == 2)
        {
            UnityEngine.Object.Destroy(NormalObject);
            UnityEngine.Object.Destroy(SecondObject);
            mp = 3;
        }
        if (SelectedMode == 3)
        {
            UnityEngine.Object.Destroy(NormalObject);
            UnityEngine.Object.Destroy(ThirdObject);
            mp = 1;
        }
    }

    public virtual void Start()
    {
        // Zeroing mp2 makes every battle begin by filling hp1.
        mp2 = 0;
        p1miss = 0;
        GetCount = 0;
    }

    public virtual void Update()
    {
        PlayerOneHpX =  hp1.transform.position.x;
        PlayerTwoHpX =  hp2.transform.position.x;
        if (battlemain.LastGoalPlayer == 1)
        {
            if (mp2 == 0)
            {
                var pos = hp1.transform.position;
                pos.x = pos.x +0.15f *mp;
                hp1.transform.position = pos;
                // Clearing the flag means each goal moves a gauge only once. Starting from -4 with
                // mp 2, hp1 goes to -3.7, -3.4 and -3.1, and is then snapped to -3.
                battlemain.LastGoalPlayer = 0;
                if (hp1.transform.position.x >= -3.15f)
                {
                    var fullPos = hp1.transform.position;
                    fullPos.x = -3;
                    hp1.transform.position = fullPos;
                    mp2 = 1;
                }
            }
            else
            {
                var pos = hp2.transform.position;
                pos.x = pos.x +0.15f * mp;
                hp2.transform.position = pos;
                battlemain.LastGoalPlayer=0;
                if (hp2.transform.position.x >= -3.15f)
                {
                    battlemain.playerhit = 1;
                    mp2 = 0;
                    var resetPos1 = hp1.transform.position;
                    resetPos1.x = -4;
                    hp1.transform.position = resetPos1;
                    var resetPos2 = hp2.transform.position;
                    resetPos2.x = -4;
                    hp2.transform.position = resetPos2;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
