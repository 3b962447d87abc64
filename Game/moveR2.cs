/*
 * Runs a timed key prompt that starts at x 3 and z 34 and closes in at 1 unit of z per second. It
 * becomes visible and begins growing at z 5, fades in through a per-frame alpha, and turns white
 * at z 1. Pressing U between z 1 and 0 scores and sets move01.MP to 2. Pressing U earlier within z
 * 2 is a miss, and z 0 ends it unscored.
 */
using System;
using UnityEngine;

[Serializable]
public class moveR2 : MonoBehaviour
{
    private float alpha = 50f;

    public float Scale01; // 這個是全域變數

    public virtual void Start()
    {
        var _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        var pos = transform.position;
        pos.x = 3;
        pos.y = 0;
        pos.z = 34;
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
        // Because the renderer is shown only within z 5, this prompt stays hidden for 29 seconds
        // after start.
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
                // Starting from z 34, a press counts only between 33 and 34 seconds after start.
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
        // With 0.02 and growth lasting about 5 seconds, the x and y scale ends near 0.15.
        Scale01 = 0.02f;
    }
}
