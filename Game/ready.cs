using System;


[Serializable]
public class ready : UnityEngine.MonoBehaviour {
    public virtual void Start (){
    }

    public virtual void Update (){
    }

    public virtual void start (){
        UnityEngine.Time.timeScale = 1;
    }

    /// <summary>
    /// A time scale of 0 halts time-scaled updates and animation, but Update still runs every
    /// frame.
    /// </summary>
    public virtual void StopTime (){
        UnityEngine.Time.timeScale = 0;
    }

    public virtual void reseum (){
        UnityEngine.Time.timeScale = 1;
    }

    public virtual void Main (){}
}
