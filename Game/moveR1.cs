/*
 * Runs a timed key prompt that starts at x 0 and z 25 and moves 1 unit per second toward z 0. It
 * appears and grows from z 5 while its alpha rises each frame, and turns white at z 1. A U press
 * between z 1 and 0 sets move01.MP to 2. An earlier U press within z 2 is a miss, and z 0 also
 * removes it.
 */
using System;
using UnityEngine;

[Serializable]
public class moveR1 : MonoBehaviour
{
    private float alpha = 50f;

    public float Scale01; // 這個是全域變數

    public virtual void Start()
    {
        var _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        var pos = transform.position;
        pos.x = 0;
        pos.y = 0;
        pos.z = 25;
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
        // Showing the renderer only within z 5 keeps this prompt out of sight for its first 20
        // seconds.
        gameObject.renderer.enabled = false;
        if (transform.position.z <= 5)
        {
            gameObject.renderer.enabled = true;
            transform.localScale = transform.localScale + new Vector3(Scale01 *Time.deltaTime
            ,Scale01 *Time.deltaTime,0);
        }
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
                // Starting from z 25, the hit window runs from 24 to 25 seconds after start.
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
        // With 0.02, the scale grows from 0.05 to 0.15 over the last 5 units of travel.
        Scale01 = 0.02f;
    }
}
