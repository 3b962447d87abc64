/*
 * Practice tap note for the tutorial. A clock runs from Start or destroy; a frame where the ball
 * sits on the note with the button held freezes it and grades the frozen time in the same bands as
 * point7, except that a miss only plays the ring's miss animation. Any hit spawns its effect,
 * moves the tutorial to step 7 and sets press.
 */
using UnityEngine;

[System.Serializable]
public class teachpoint : MonoBehaviour
{
    public GameObject ring;
    public GameObject miss;
    public GameObject BadEffect;
    public GameObject good;
    public GameObject prefect;
    private GameObject coby;

    private float nt;
    private float ht;
    private float mytimescale;
    private bool press;
    // Use this for initialization
    void Start()
    {
        ht = nt = 0;
        mytimescale = 1;
    }

    // Update is called once per frame
    void Update()
    {

        nt += mytimescale * Time.deltaTime;
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "ball")
        {
            if (Input.GetMouseButton(0))
            {
                mytimescale = 0;
                ht = nt;
                // Holding again re-reads the frozen clock, so the result stays the same until
                // destroy restarts it.
                if (ht < 0.5f || ht > 1.5f) ((Animator)ring.GetComponent(typeof(Animator))).SetBool("miss", true);
                if ((0.5f < ht && ht < 0.7f) || (1.3f < ht && ht < 1.5f))
                {
                    ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                    ring.collider.enabled = false;
                    coby = (GameObject)Instantiate(BadEffect, new Vector3(4.55f, -1.7f, 0), new Quaternion(0, 0, 0, 0));
                    teachtxt.Step = 7;
                    teachtxt.ShowText = true;
                    // press marks that a hit happened, which is what lets destroy remove the note.
                    press = true;
                   

                }
                // Example: pressing at 0.8 s is good, while 1.0 s falls to the next band as
                // prefect.
                if ((0.7f < ht && ht < 0.9f) || (1.1f < ht && ht < 1.3f))
                {
                    ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                    ring.collider.enabled = false;
                    coby = (GameObject)Instantiate(good, new Vector3(4.55f, -1.7f, 0), new Quaternion(0, 0, 0, 0));
                    teachtxt.Step = 7;
                    teachtxt.ShowText = true;
                    press = true;

                }
                if (0.9f < ht && ht < 1.1f)
                {
                    ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                    ring.collider.enabled = false;
                    coby = (GameObject)Instantiate(prefect, new Vector3(4.55f, -1.7f, 0), new Quaternion(0, 0, 0, 0));
                    teachtxt.Step = 7;
                    teachtxt.ShowText = true;
                    press = true;

                }
            }
        }
    }

    public   void pmiss()
    {
        coby = (GameObject)Instantiate(miss, new Vector3(4.55f, -1.7f, 0), new Quaternion(0, 0, 0, 0));
    }
    /// <summary>
    /// Clears the ring animation and restarts the clock; without a hit the note stays for another
    /// try.
    /// </summary>
    public   void destroy()
    {
        ((Animator)ring.GetComponent(typeof(Animator))).SetBool("miss", false);
        ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", false);

        ht = nt = 0;
        mytimescale = 1;

        if (press) Destroy(gameObject);
    }
}
