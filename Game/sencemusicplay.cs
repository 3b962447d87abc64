/*
 * Starts the AudioSource on this object playing once, when the object starts.
 */
using System;
using UnityEngine;
[Serializable]
public class sencemusicplay : MonoBehaviour
{
    public sencemusicplay()
    {
    }
    public virtual void Start()
    {
        this.gameObject.audio.Play();
    }
    public virtual void Update()
    {
    }
}
