/*
 * Resets the ed object's Animator by clearing both its right and left bools whenever rest is
 * called, fetching the component once per bool.
 */
using System;
using UnityEngine;
[Serializable]
public class album : MonoBehaviour
{
    public GameObject ed;
    public album()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void rest()
    {
        ((Animator)this.ed.GetComponent(typeof(Animator))).SetBool("right", false);
        ((Animator)this.ed.GetComponent(typeof(Animator))).SetBool("left", false);
    }
}
