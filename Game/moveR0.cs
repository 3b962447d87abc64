/*
 * Runs one timed key prompt that starts at x 2 and z 10 and drifts 1 unit per second toward z 0.
 * It stays hidden until z reaches 5, then grows and fades in. Pressing U while z is between 0 and
 * 1 counts as a hit and sets move01.MP to 2. Any other U press within z 2 is a miss. On a hit, a
 * miss or reaching z 0, the object destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class moveR0 : MonoBehaviour
{
    private float alpha = 50f;

    public float Scale01; // 這個是全域變數

    public virtual void Start()
    {
        var _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        var pos = transform.position;
        pos.x = 2;
        pos.y = 0;
        pos.z = 10;
        transform.position = pos;
        gameObject.renderer.enabled = true;
        var color = _renderer.material.color;
        color.r = 0.5f;
        color.g = 0.5f;
        color.b = 0.5f;
        _renderer.material.color = color;
        transform.localScale = new Vector3(0.05f,0.05f,1);
    }
    public virtual void Update()
    {
        var _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        var pos = transform.position;
        pos.z = transform.position.z -1*Time.deltaTime;
        transform.position = pos;
        // The object's own renderer is switched off every frame and back on only within z 5, so
        // starting from z 10 it first appears after 5 seconds.
        gameObject.renderer.enabled = false;
        if (transform.position.z <= 5)
        {
            gameObject.renderer.enabled = true;
            transform.localScale = transform.localScale + new Vector3(Scale01 *Time.deltaTime
            ,Scale01 *Time.deltaTime,0);
        }
        // Alpha rises by 0.5 per frame, not per second, so starting from 50 it reaches 255, fully
        // opaque, after 410 frames at any frame rate.
        alpha = alpha +0.5f;
        var color = _renderer.material.color;
        color.a = alpha /255;
        _renderer.material.color = color;
        if (transform.position.z <= 2)
        {
            if (transform.position.z <= 1)
            {
                color = _renderer.material.color;
                color.r = 1;
                color.g = 1;
                color.b = 1;
                _renderer.material.color = color;
            }
            if (transform.position.z <= 0)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            if (Input.GetKeyDown(KeyCode.U))
            {
                // Starting from z 10, this window opens after 9 seconds and closes at 10.
                if(transform.position.z >= 0 && transform.position.z <= 1)
                {
                    UnityEngine.Object.Destroy(gameObject);
                    Debug.Log("you got the point");
                    move01.MP = 2;
                    Debug.Log(move01.MP);
                }
                else
                {
                    UnityEngine.Object.Destroy(gameObject);
                    Debug.Log("you didn't get the point");
                }
            }
        }
    }
    public virtual void Main()
    {
        Scale01 = 0.02f;
    }
}
