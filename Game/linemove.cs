/*
 * Places a line at x -0.3, y posy and z StartZ, then each frame lowers y by 5.5 and z by 5 per
 * second. Once z is at most 30 it grows its x and y scale by Scale01 per second, and it destroys
 * itself at z -5.
 */
using System;
using UnityEngine;

[Serializable]
public class linemove : MonoBehaviour
{
    private float alpha = 50f;

    public float Scale01; // 這個是全域變數

    public float posy;
    public float StartZ;

    public virtual void Start()
    {
        var pos = transform.position;
        pos.x = -0.3f;
        pos.y = posy;
        pos.z = StartZ;
        transform.position = pos;
        transform.localScale = new Vector3(1,1,1);
    }
    public virtual void Update()
    {
        var pos = transform.position;
        pos.y = transform.position.y -5.5f*Time.deltaTime;
        transform.position = pos;
        pos = transform.position;
        pos.z = transform.position.z -5*Time.deltaTime;
        transform.position = pos;
        // With StartZ 40, growth starts after 2 seconds and the object is gone after 9.
        if (transform.position.z <= 30)
        {
            transform.localScale = transform.localScale + new Vector3(Scale01 *Time.deltaTime
            ,Scale01 *Time.deltaTime,0);
        }
        if (transform.position.z <= -5)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
