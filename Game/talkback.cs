/*
 * Reacts to a ball on this trigger: entering while the mouse button is held plays this object's
 * audio, and releasing the button while it stays sets ep0nextsence.nextsence to 3 and spawns
 * nextboard at the origin. The back flag limits the spawn to once per instance, though nextsence
 * is written on every release.
 */
using System;
using UnityEngine;
[Serializable]
public class talkback : MonoBehaviour
{
    public GameObject nextboard;
    private GameObject coby;
    private bool back;
    public talkback()
    {
    }
    public virtual void Start()
    {
        this.back = false;
    }
    public virtual void Update()
    {
    }
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "ball" && Input.GetMouseButtonUp(0))
        {
            ep0nextsence.nextsence = 3;
            if (!this.back)
            {
                this.coby = (GameObject)UnityEngine.Object.Instantiate(this.nextboard, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0));
                this.back = true;
            }
        }
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball" && Input.GetMouseButton(0)) this.gameObject.audio.Play();
    }
}
