/*
 * Pauses and resumes the game through Time.timeScale: StopTime sets it to 0, which freezes scaled
 * time, and start and reseum set it back to 1.
 */
using System;
using UnityEngine;


[Serializable]
public class ready : MonoBehaviour {
    public virtual void Start (){
    }

    public virtual void Update (){
    }

    public virtual void start (){
        Time.timeScale = 1;
    }

    public virtual void StopTime (){
        Time.timeScale = 0;
    }

    public virtual void reseum (){
        Time.timeScale = 1;
    }

    public virtual void Main (){}
}
