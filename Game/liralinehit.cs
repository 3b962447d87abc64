/*
 * Destroys gline and vibrates the handheld device when an object tagged ball enters this trigger
 * while the left mouse button is held; Update keeps check at 1 while held and 0 after release.
 */
using System;
using UnityEngine;
[Serializable]
public class liralinehit : MonoBehaviour
{
    public GameObject line1;
    public GameObject line2;
    public GameObject line3;
    public GameObject gline;
    private int check;
    public liralinehit()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) this.check = 1;
        if (Input.GetMouseButtonUp(0)) this.check = 0;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (this.check == 1 && other.tag == "ball")
        {
            UnityEngine.Object.Destroy(this.gline);
            Handheld.Vibrate();
        }
    }
}
