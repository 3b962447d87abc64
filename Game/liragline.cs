/*
 * Plays a strike effect in two phases: line1 and line2 grow from zero height at ls per second
 * until either reaches 0.41, which freezes them and turns on their colliders; then line3 grows at
 * lss while line1 and line2 fade out. When line3 reaches 0.8 it fades at twice that rate, and the
 * object is destroyed once line1 is fully transparent.
 */
using System;
using UnityEngine;
[Serializable]
public class liragline : MonoBehaviour
{
    public GameObject line1;
    public GameObject line2;
    public GameObject line3;
    public float ls;
    public float lss;
    public liragline()
    {
    }
    public virtual void Start()
    {
        Vector3 scale1 = this.line1.transform.localScale;
        scale1.y = 0;
        this.line1.transform.localScale = scale1;
        Vector3 scale2 = this.line2.transform.localScale;
        scale2.y = 0;
        this.line2.transform.localScale = scale2;
        Vector3 scale3 = this.line3.transform.localScale;
        scale3.y = 0;
        this.line3.transform.localScale = scale3;
        // line1 and line2 colliders stay off while the lines grow, so they only register contacts
        // at full height; line3's collider is left as it is.
        this.line1.collider.enabled = false;
        this.line2.collider.enabled = false;
    }
    public virtual void Update()
    {
        this.line1.transform.localScale = this.line1.transform.localScale + new Vector3(0, this.ls * Time.deltaTime, 0);
        this.line2.transform.localScale = this.line2.transform.localScale + new Vector3(0, this.ls * Time.deltaTime, 0);
        // Past the threshold the scales stay at or above 0.41, so this branch runs on every later
        // frame; with ls at 2, for example, it is reached after about 0.2 seconds.
        if (this.line1.transform.localScale.y >= 0.41f || this.line2.transform.localScale.y >= 0.41f)
        {
            this.ls = 0;
            this.line1.collider.enabled = true;
            this.line2.collider.enabled = true;
        }
        else
        {
            return;
        }
        Vector3 scale3 = this.line3.transform.localScale;
        scale3.y = scale3.y + this.lss * Time.deltaTime;
        this.line3.transform.localScale = scale3;
        Color color1 = this.line1.transform.renderer.material.color;
        // Alpha falls by 1 per second, so a line that starts fully opaque is invisible after about
        // one second.
        color1.a = color1.a - 1 * Time.deltaTime;
        this.line1.transform.renderer.material.color = color1;
        Color color2 = this.line2.transform.renderer.material.color;
        color2.a = color2.a - 1 * Time.deltaTime;
        this.line2.transform.renderer.material.color = color2;
        if (this.line3.transform.localScale.y >= 0.8f)
        {
            this.lss = 0;
            Color color3 = this.line3.transform.renderer.material.color;
            color3.a = color3.a - 2 * Time.deltaTime;
            this.line3.transform.renderer.material.color = color3;
            // The destroy check sits inside the line3 branch, so the object lives until line3 has
            // reached 0.8 as well as line1 having faded.
            if (this.line1.transform.renderer.material.color.a <= 0) UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
