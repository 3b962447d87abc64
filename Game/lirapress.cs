/*
 * Drives a press effect from touches in the top fifth of the screen. Update turns the ball's
 * collider on for such a touch once it is past its Began phase. On that touch's Ended phase it
 * turns the collider off, clears the press flag on the bg and rayms Animators and hides the three
 * lines. OnTriggerStay does the opposite while a collider tagged pressball stays in the trigger,
 * setting press true and the lines to full alpha, so the lines show only after contact is made.
 */
using System;
using UnityEngine;
[Serializable]
public class lirapress : MonoBehaviour
{
    public GameObject ball;
    public GameObject bg;
    public GameObject rayms;
    public GameObject line1;
    public GameObject line2;
    public GameObject line3;
    private int check;
    private int b;
    public lirapress()
    {
    }
    /// <summary>
    /// The lines start invisible.
    /// </summary>
    public virtual void Start()
    {
        Color color1 = this.line1.transform.renderer.material.color;
        color1.a = 0;
        this.line1.transform.renderer.material.color = color1;
        Color color2 = this.line2.transform.renderer.material.color;
        color2.a = 0;
        this.line2.transform.renderer.material.color = color2;
        Color color3 = this.line3.transform.renderer.material.color;
        color3.a = 0;
        this.line3.transform.renderer.material.color = color3;
    }
    public virtual void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            // Screen.height * 4 / 5 uses integer division, so a 1080-pixel screen gives 864. Touch
            // y counts up from the bottom edge, so only touches in the top fifth pass.
            if (Input.GetTouch(i).position.y > Screen.height * 4 / 5)
            {
                // b is the touch up top, so the ended check below reads touch i.
                this.b = i;
                // Enabling the collider after the Began phase means a fresh touch does not
                // register on its first frame.
                if (Input.GetTouch(i).phase != TouchPhase.Began) this.ball.collider.enabled = true;
                // An ended touch is not Began, so the collider is turned on just above and then
                // off again here in the same iteration, along with the reset.
                if (Input.GetTouch(this.b).phase == TouchPhase.Ended)
                {
                    ((Animator)this.bg.GetComponent(typeof(Animator))).SetBool("press", false);
                    ((Animator)this.rayms.GetComponent(typeof(Animator))).SetBool("press", false);
                    Color color1 = this.line1.transform.renderer.material.color;
                    color1.a = 0;
                    this.line1.transform.renderer.material.color = color1;
                    Color color2 = this.line2.transform.renderer.material.color;
                    color2.a = 0;
                    this.line2.transform.renderer.material.color = color2;
                    Color color3 = this.line3.transform.renderer.material.color;
                    color3.a = 0;
                    this.line3.transform.renderer.material.color = color3;
                    this.ball.collider.enabled = false;
                }
            }
        }
    }
    public virtual void OnTriggerStay(Collider other)
    {
        // Each frame of contact sets alpha straight to 1 rather than adding to it, so the lines
        // stay fully visible until an ended touch sets them back to 0.
        if (other.tag == "pressball")
        {
            ((Animator)this.bg.GetComponent(typeof(Animator))).SetBool("press", true);
            ((Animator)this.rayms.GetComponent(typeof(Animator))).SetBool("press", true);
            Color color1 = this.line1.transform.renderer.material.color;
            color1.a = 1;
            this.line1.transform.renderer.material.color = color1;
            Color color2 = this.line2.transform.renderer.material.color;
            color2.a = 1;
            this.line2.transform.renderer.material.color = color2;
            Color color3 = this.line3.transform.renderer.material.color;
            color3.a = 1;
            this.line3.transform.renderer.material.color = color3;
        }
    }
}
