/*
 * Grades one long note by how many seconds the mouse button is held while a ball-tagged collider
 * overlaps it. A press over the note starts a clock and spawns a fire effect once. A release over
 * the note stops the clock and calls destroy(), which spawns one of four rating effects and
 * updates the shared static counters in storymain00 and rcombo.
 */
using UnityEngine;

public class longpoint1 : MonoBehaviour
{
    public GameObject miss;
    public GameObject bad;
    public GameObject good;
    public GameObject prefect;

    public GameObject fire;
    GameObject coby;
    GameObject coby1;

    float nt;
    float mytimescale;

    /// <summary>
    /// Lets the fire effect spawn only on the first held frame; nothing sets it back to true.
    /// </summary>
    bool check;

    public virtual void Start()
    {
        mytimescale = 0;
        // nt begins at zero and the clock is stopped until the first press over the note.
        check = true;
    }

    public virtual void Update()
    {
        // nt counts held seconds: it grows by frame time only while mytimescale is 1, which is set
        // on press and cleared on release or when the ball slides off.
        nt = (nt + (mytimescale * Time.deltaTime));
    }

    public virtual void OnGUI()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if ((other.tag == "ball"))
        {
            // 누름
            if (Input.GetMouseButton(0))
            {
                // 롱노트 입력중
                mytimescale = 1;

                if (check == true)
                {
                    coby1 = (GameObject)GameObject.Instantiate(fire, new Vector3(4, -0.6f, 0), (new Quaternion(0, 0, 0, 0)));
                    check = false;
                }
            }
            else
            {
                // A release over the note ends the hold; destroy() then judges the total held
                // time.
                mytimescale = 0;
                GameObject.Destroy(coby1);

                // 입력중 안누름
                this.destroy();
            }
        }
    }

    // Sliding off the note while holding stops the clock, so only time held over it counts.
    public virtual void OnTriggerExit(Collider other)
    {
        if ((other.tag == "ball"))
        {
            mytimescale = 0;
        }
    }

    public virtual void destroy()
    {
        // Disabling the collider first stops further trigger callbacks, so a later release frame
        // cannot grade the note again before the deferred Destroy takes effect.
        gameObject.collider.enabled = false;
        GameObject.Destroy(coby1);
        // The four ranges do not overlap, so exactly one branch runs; for nt = 0.7 this check
        // fails and the good branch below matches.
        if ((!(nt < 0.8f)))
        {
            (storymain00.area1) += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(prefect, new Vector3(4, -0.6f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.65f)) && (nt < 0.8f)))
        {
            (storymain00.area1) += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(good, new Vector3(4, -0.6f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.5f)) && (nt < 0.65f)))
        {
            (storymain00.area1)++;
            (rcombo.gz) = 0;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(bad, new Vector3(4, -0.6f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if ((nt < 0.5f))
        {
            (storymain00.area1)--;
            (rcombo.gz) = 0;
            (storymain00.rmiss)++;
            coby = (GameObject)GameObject.Instantiate(miss, new Vector3(4, -0.6f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }
    }
}
