/*
 * Grades one hold note in the tutorial. The clock nt runs only while the touch ball is on the note
 * and the button is held, and a release on the note grades the total: 0.8 s or more gives prefect,
 * from 0.65 s good, from 0.5 s BadEffect, each ending the note and moving the tutorial to step 9.
 * A shorter hold shows a miss and resets everything for a retry, and destroy grades the same way
 * when called from outside.
 */
using UnityEngine;

[System.Serializable]
public class teachlong : MonoBehaviour
{
    public GameObject miss;
    public GameObject BadEffect;
    public GameObject good;
    public GameObject prefect;
    public GameObject fire;
    private GameObject coby;
    private GameObject coby1;

    /// <summary>
    /// nt counts held seconds and is kept across pauses; mytimescale switches the clock on or off;
    /// check lets the fire sprite be shown once per attempt.
    /// </summary>
    private float nt;
    private float mytimescale;
    private bool check;
    // Use this for initialization
    void Start()
    {
        // The clock stays stopped until the first held frame on the note.
        mytimescale = 0;
        nt = 0;
        check = true;
    }
    // Update is called once per frame
    void Update()
    {

        nt += mytimescale * Time.deltaTime;
    }

    void OnGUI()
    {
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "ball")
        {
            if (Input.GetMouseButton(0))
            {
                mytimescale = 1;
                if (check)
                {
                    fire.renderer.enabled = true;
                    check =false;
                }
            }
            else
            {
                // With nt still at 0 nothing below is graded, so resting on the note without
                // pressing does nothing.
                mytimescale = 0;
                fire.renderer.enabled = false;

                // Collider goes off before grading a hold; only the miss branch turns it back on
                // for a retry, and a release never held keeps it on.
                if (nt > 0) this.gameObject.collider.enabled = false;

                if (nt >= 0.8f)
                {
                    coby = (GameObject)Instantiate(prefect, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
                    // Destroy takes effect after the frame, so the step change below still runs.
                    Destroy(gameObject);
                    teachtxt.Step = 9;
                    teachtxt.ShowText = true;

                }
                // Example: a 0.7 s hold gives good, 0.55 s gives BadEffect, and 0.3 s falls to the
                // miss branch.
                if (0.65f <= nt && nt < 0.8f)
                {
                    coby = (GameObject)Instantiate(good, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
                    Destroy(gameObject);
                    teachtxt.Step = 9;
                    teachtxt.ShowText = true;

                }
                if (0.5f <= nt && nt < 0.65f)
                {
                    coby = (GameObject)Instantiate(BadEffect, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
                    Destroy(gameObject);
                    teachtxt.Step = 9;
                    teachtxt.ShowText = true;
                }
                if (nt < 0.5f && nt > 0)
                {
                    coby = (GameObject)Instantiate(miss, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));

               
                    mytimescale = 0;
					// Clearing check lets the fire sprite appear again on the next hold.
					check = true;
                    this.gameObject.collider.enabled = true;
                    nt = 0;
                }
               
            }
        }
    }
    // Sliding off the note while holding stops the clock, so only time held over it counts.
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "ball")
        {
            mytimescale = 0;
        }
    }
   public void destroy()
   {

       // Unlike the release path, an nt of 0 counts as a miss here, so an untouched note is
       // re-armed rather than left as it was.
       this.gameObject.collider.enabled = false;

       if (nt >= 0.8f)
       {
           coby = (GameObject)Instantiate(prefect, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
           Destroy(gameObject);
           teachtxt.Step = 9;
           teachtxt.ShowText = true;

       }
       if (0.65f <= nt && nt < 0.8f)
       {
           coby = (GameObject)Instantiate(good, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
           Destroy(gameObject);
           teachtxt.Step = 9;
           teachtxt.ShowText = true;

       }
       if (0.5f <= nt && nt < 0.65f)
       {
           teachtxt.Step = 9;
           teachtxt.ShowText = true;
           coby = (GameObject)Instantiate(BadEffect, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
           Destroy(gameObject);
          

       }
       if (nt < 0.5f)
       {
           coby = (GameObject)Instantiate(miss, new Vector3(1.9f, -3.2f, 0), new Quaternion(0, 0, 0, 0));
          
           mytimescale = 0;
           nt = 0;
           check = true; 
           this.gameObject.collider.enabled = true;
       }
    }
}
