/*
 * Short-lived pickup that shifts the two hp values: it destroys itself after three seconds, or on
 * touching a ball, when it adds 0.03 to storymain00.hp1x and takes 0.03 from hp2x.
 */
using System;
using UnityEngine;
[Serializable]
public class torque : MonoBehaviour
{
    private float ct;
    private float nt;
    public torque()
    {
    }
    public virtual void Start()
    {
        this.nt = this.ct = 0;
    }
    public virtual void Update()
    {
        this.ct += 1 * Time.deltaTime;
        if (this.ct - this.nt >= 3) UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball")
        {
            storymain00.hp1x += 0.03f;
            storymain00.hp2x -= 0.03f;
            // Destroying at once means one contact applies the change a single time.
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
