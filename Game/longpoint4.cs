/*
 * Grades a long note whose effects appear at (-1, -1.5), scoring into storymain00.area4, the
 * lcombo.gy combo, and the lhit or lmiss count. Holding the mouse button while a ball-tagged
 * collider overlaps the note runs a clock and shows a fire effect. A release over the note stops
 * the clock and calls destroy(), which picks perfect, good, bad or miss from the seconds held.
 */
using UnityEngine;

public class longpoint4 : MonoBehaviour
{
    public GameObject miss;
    public GameObject bad;
    public GameObject good;
    public GameObject prefect;

    public GameObject fire;
    GameObject coby;
    /// <summary>
    /// coby1 holds the spawned fire instance so it can be removed when the hold ends; coby holds
    /// the spawned rating effect.
    /// </summary>
    GameObject coby1;

    float nt;
    float mytimescale;

    bool check;

    public virtual void Start()
    {
        mytimescale = 0;
        check = true;
    }

    public virtual void Update()
    {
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
                    coby1 = (GameObject)GameObject.Instantiate(fire, new Vector3((-1), -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
                    check = false;
                }
            }
            else
            {
                // The clock stops before grading, so nt is final when destroy() reads it.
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
        gameObject.collider.enabled = false;
        GameObject.Destroy(coby1);
        // Each block calls Destroy(gameObject), which only takes effect after the frame, so the
        // later checks still run; their ranges do not overlap, so no second rating is spawned.
        if ((!(nt < 0.8f)))
        {
            (storymain00.area4) += 2;
            (lcombo.gy)++;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(prefect, new Vector3((-1), -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.65f)) && (nt < 0.8f)))
        {
            (storymain00.area4) += 2;
            (lcombo.gy)++;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(good, new Vector3((-1), -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.5f)) && (nt < 0.65f)))
        {
            (storymain00.area4)++;
            (lcombo.gy) = 0;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(bad, new Vector3((-1), -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if ((nt < 0.5f))
        {
            (storymain00.area4)--;
            (lcombo.gy) = 0;
            (storymain00.lmiss)++;
            coby = (GameObject)GameObject.Instantiate(miss, new Vector3((-1), -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }
    }
}
