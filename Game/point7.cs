/*
 * Scores one tap on a timing ring for the spirit gauge. A clock starts at Start or reset and
 * freezes the moment the touch ball enters, and the frozen time picks a band whose best result is
 * centred on one second. Each hit adds a spirit point, a miss shows the tutorial's step 9 line,
 * and three points remove the ring.
 */
using UnityEngine;

[System.Serializable]
public class point7 : MonoBehaviour
{
    public GameObject ring;

    public GameObject miss;
    public GameObject BadEffect;
    public GameObject good;
    public GameObject prefect;
    private GameObject coby;

    /// <summary>
    /// nt is the running clock, ht its value at contact, and mytimescale is 1 while counting and 0
    /// once frozen.
    /// </summary>
    private float nt;
    private float ht;
    private float mytimescale;

    // Use this for initialization
    void Start()
    {
       
        ring.collider.enabled = true;
        ht = nt = 0;
        mytimescale = 1;
    }

    // Update is called once per frame
    void Update()
    {

        nt += mytimescale * Time.deltaTime;
    }

    public   void destroy()
    {
        Destroy(gameObject);
    }

    public   void reset()
    {

        // Re-arms the ring for another try: collider back on, clock restarted, both animator flags
        // cleared.
        ring.collider.enabled = true;
        ht = nt = 0;
        mytimescale = 1;

        ((Animator)ring.GetComponent(typeof(Animator))).SetBool("miss", false);
        ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", false);

    }

    public   void pmiss()
    {
        // Lowers the shared score; SpiritGauge floors it back to zero on its next OnGUI.
        SpiritGauge.SpiritPoints--;
        coby = (GameObject)Instantiate(miss, new Vector3(2.45f, -1f, 0), new Quaternion(0, 0, 0, 0));
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball")
        {
            mytimescale = 0;
            ht = nt;
            // Example: contact at 0.4 s or 1.6 s lands here and scores nothing.
            if (ht < 0.5f || ht > 1.5f)
            {
                ((Animator)ring.GetComponent(typeof(Animator))).SetBool("miss", true);
                teachtxt.Step = 9;
                teachtxt.ShowText = true;
               
            }
            if ((0.5f < ht && ht < 0.7f) || (1.3f < ht && ht < 1.5f))
            {
                ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                // Each hit band disables the ring's collider; only reset turns it back on.
                ring.collider.enabled = false;
                SpiritGauge.SpiritPoints += 1;
                coby = (GameObject)Instantiate(BadEffect, new Vector3(2.45f, -1f, 0), new Quaternion(0, 0, 0, 0));
              

            }
            if ((0.7f < ht && ht < 0.9f) || (1.1f < ht && ht < 1.3f))
            {
                ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                ring.collider.enabled = false;
                SpiritGauge.SpiritPoints += 1;
                coby = (GameObject)Instantiate(good, new Vector3(2.45f, -1f, 0), new Quaternion(0, 0, 0, 0));
               

            }
            // Example: contact at 1.0 s gives prefect, 0.8 s or 1.2 s gives good, and 0.6 s or 1.4
            // s gives BadEffect.
            if (0.9f < ht && ht < 1.1f)
            {
                ((Animator)ring.GetComponent(typeof(Animator))).SetBool("press", true);
                ring.collider.enabled = false;
                SpiritGauge.SpiritPoints += 1;
                coby = (GameObject)Instantiate(prefect, new Vector3(2.45f, -1f, 0), new Quaternion(0, 0, 0, 0));
              
                

            }
        }
    }

    void OnGUI()
    {
        if (SpiritGauge.SpiritPoints >= 3) Destroy(gameObject);
    }
}
