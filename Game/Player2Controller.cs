/*
 * Keeps one of three player-two characters and moves two HP-bar objects left as player two scores.
 * Awake picks the character and a step multiplier from effectChoice. Each frame, Update publishes
 * both bars' x positions to statics that the projectile scripts read. Then, for each goal flagged
 * by battlemain.LastGoalPlayer == 2, it shifts the bar in use. HpOne drains first and then HpTwo;
 * when HpTwo is drained, it sets battlemain.playerhit to 2 and resets both bars to x 4.
 */
using System;
using UnityEngine;


[Serializable]
public class Player2Controller : MonoBehaviour {
    public static int effectChoice;
    public GameObject JoCharacter;
    public GameObject TeCharacter;
    public GameObject TiCharacter;
    /// <summary>
    /// Each goal moves a bar by 0.15 * mp; mp stays 0 when effectChoice is not 1, 2 or 3, so the
    /// bars never move.
    /// </summary>
    int mp;
    /// <summary>
    /// Selects the bar that drains next: 0 for HpOne, 1 for HpTwo.
    /// </summary>
    int mp2;
    public GameObject HpOne;
    public GameObject HpTwo;
    public static int p2miss;
    public static int GetCount;
    public static float Hp1PositionX;
    public static float Hp2PositionX;
    GameObject coby;
    public virtual void Awake (){
        if ((Player2Controller.effectChoice == 1)) {
            UnityEngine.Object.Destroy(this.TiCharacter);
            UnityEngine.Object.Destroy(this.TeCharacter);
            this.mp = 2;
        }
        if ((Player2Controller.effectChoice == 2)) {
            UnityEngine.Object.Destroy(this.JoCharacter);
            UnityEngine.Object.Destroy(this.TeCharacter);
            this.mp = 3;
        }
        if ((Player2Controller.effectChoice == 3)) {
            UnityEngine.Object.Destroy(this.JoCharacter);
            UnityEngine.Object.Destroy(this.TiCharacter);
            this.mp = 1;
        }
    }

    public virtual void Start (){
        this.mp2 = 0;
        Player2Controller.p2miss = 0;
        Player2Controller.GetCount = 0;
    }

    public virtual void Update (){
        // These statics hold the positions before this frame's move.
        Player2Controller.Hp1PositionX = this.HpOne.transform.position.x;
        Player2Controller.Hp2PositionX = this.HpTwo.transform.position.x;
        if ((battlemain.LastGoalPlayer == 2)) {
            if ((this.mp2 == 0)) {
                // Example with mp 2 from x 4: three goals give 3.7, 3.4 and 3.1, and at 3.1 the
                // check below pins the bar at 3.1 and switches to HpTwo.
                this.HpOne.transform.position = new Vector3(this.HpOne.transform.position.x - (0.15f * this.mp), this.HpOne.transform.position.y, this.HpOne.transform.position.z);
                // Clearing the flag makes each goal count for exactly one step.
                battlemain.LastGoalPlayer = 0;
                if (!(this.HpOne.transform.position.x > 3.15f)) {
                    this.HpOne.transform.position = new Vector3(3.1f, this.HpOne.transform.position.y, this.HpOne.transform.position.z);
                    this.mp2 = 1;
                }
            } else {
                this.HpTwo.transform.position = new Vector3(this.HpTwo.transform.position.x - (0.15f * this.mp), this.HpTwo.transform.position.y, this.HpTwo.transform.position.z);
                battlemain.LastGoalPlayer = 0;
                if (!(this.HpTwo.transform.position.x > 3.15f)) {
                    battlemain.playerhit = 2;
                    this.mp2 = 0;
                    this.HpOne.transform.position = new Vector3(4, this.HpOne.transform.position.y, this.HpOne.transform.position.z);
                    this.HpTwo.transform.position = new Vector3(4, this.HpTwo.transform.position.y, this.HpTwo.transform.position.z);
                }
            }
        }
    }

    public virtual void Main (){}
}
