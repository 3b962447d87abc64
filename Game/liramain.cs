/*
 * Moves two balls to where touches meet the surface tagged screen: touches in the top fifth of the
 * screen move ball2, lower ones move ball1. Each touch casts a ray from the camera through its
 * point and applies every screen hit.
 */
using System;
using UnityEngine;
[Serializable]
public class liramain : MonoBehaviour
{
    public GameObject ball1;
    public GameObject ball2;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
    private RaycastHit[] hits1;
    public RaycastHit hit1;
    private Ray ray1;
    private float check1;
    private float check;
    public liramain()
    {
    }
    public virtual void Start()
    {
        // ball1's collider starts off and is first enabled by a lower-screen touch whose ray hits
        // anything.
        this.ball1.collider.enabled = false;
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            int j;
            // Touch y counts up from the bottom and the threshold uses integer math: a
            // 1920-pixel-high screen gives 1536, and a touch exactly on it moves neither ball.
            if (Input.GetTouch(i).position.y > Screen.height * 4 / 5)
            {
                this.ray = Camera.main.ScreenPointToRay((Vector3)Input.GetTouch(i).position);
                this.hits = Physics.RaycastAll(Camera.main.transform.position, this.ray.direction, 1000);
                for (j = 0; j < this.hits.Length; j++)
                {
                    this.hit = this.hits[j];
                    // If several hits are tagged screen, the last one in the returned array sets
                    // the position.
                    if (this.hit.collider.tag == "screen") this.ball2.transform.position = this.hit.point;
                }
            }
            int k;
            if (Input.GetTouch(i).position.y < Screen.height * 4 / 5)
            {
                this.ray1 = Camera.main.ScreenPointToRay((Vector3)Input.GetTouch(i).position);
                this.hits1 = Physics.RaycastAll(Camera.main.transform.position, this.ray1.direction, 1000);
                for (k = 0; k < this.hits1.Length; k++)
                {
                    this.hit1 = this.hits1[k];
                    this.ball1.collider.enabled = true;
                    if (this.hit1.collider.tag == "screen") this.ball1.transform.position = this.hit1.point;
                }
            }
        }
    }
}
