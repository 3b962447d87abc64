/*
 * Times how long the mouse button is held while a ball-tagged collider sits on this note, and
 * turns that time into a rating. OnTriggerStay starts the clock and spawns the fire effect once.
 * On release it calls destroy(), which grades the hold, updates storymain00.area2, rcombo.gz and
 * the hit or miss count, and spawns a rating effect at (2.45, -0.7).
 */
using UnityEngine;

public class longpoint2 : MonoBehaviour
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

    bool check;

    public virtual void Start()
    {
        mytimescale = 0;
        check = true;
    }

    public virtual void Update()
    {
        // mytimescale is only 0 or 1, so this adds a full frame's time while held and nothing
        // otherwise; at 60 frames per second a held note gains about 0.0167 s per frame.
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
                    // The instance is kept in coby1 so the release path and destroy() can remove
                    // it.
                    coby1 = (GameObject)GameObject.Instantiate(fire, new Vector3(2.45f, -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
                    check = false;
                }
            }
            else
            {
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
        // Turning off the collider keeps the next frame's OnTriggerStay from calling destroy()
        // again while the Destroy below waits for the frame to end.
        gameObject.collider.enabled = false;
        GameObject.Destroy(coby1);
        if ((!(nt < 0.8f)))
        {
            storymain00.area2 += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(prefect, new Vector3(2.45f, -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.65f)) && (nt < 0.8f)))
        {
            storymain00.area2 += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(good, new Vector3(2.45f, -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        // Bad covers 0.5 s up to 0.65 s: it still counts as a hit and adds 1 to area2, but the
        // combo restarts at 0.
        if (((!(nt < 0.5f)) && (nt < 0.65f)))
        {
            storymain00.area2++;
            (rcombo.gz) = 0;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(bad, new Vector3(2.45f, -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if ((nt < 0.5f))
        {
            storymain00.area2--;
            (rcombo.gz) = 0;
            (storymain00.rmiss)++;
            coby = (GameObject)GameObject.Instantiate(miss, new Vector3(2.45f, -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }
    }
}
