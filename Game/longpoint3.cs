/*
 * Judges a long note, with effects at (1, -1.5), by how long the mouse button stays down while a
 * ball-tagged collider overlaps it. The clock runs only while the button is down during that
 * overlap, so a hold pauses when the ball slides off and resumes when it slides back on. A release
 * over the note ends the hold and grades it into storymain00.area3, rcombo.gz and storymain00.rhit
 * or rmiss.
 */
using UnityEngine;

public class longpoint3 : MonoBehaviour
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
        // Time.deltaTime is multiplied by 0 or 1, so nt sums only the frames spent holding.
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

                // check is cleared right after the spawn, so a hold over many frames creates one
                // fire effect, not one per frame.
                if (check == true)
                {
                    coby1 = (GameObject)GameObject.Instantiate(fire, new Vector3(1, -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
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
        gameObject.collider.enabled = false;
        GameObject.Destroy(coby1);
        // Perfect needs 0.8 s or more; a 0.9 s hold adds 2 to area3 and 1 to the combo and hit
        // count, and good in the next block scores exactly the same.
        if ((!(nt < 0.8f)))
        {
            storymain00.area3 += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(prefect, new Vector3(1, -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.65f)) && (nt < 0.8f)))
        {
            storymain00.area3 += 2;
            (rcombo.gz)++;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(good, new Vector3(1, -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.5f)) && (nt < 0.65f)))
        {
            storymain00.area3++;
            (rcombo.gz) = 0;
            (storymain00.rhit)++;
            coby = (GameObject)GameObject.Instantiate(bad, new Vector3(1, -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        // Below 0.5 s, including an instant press and release, the note is a miss: area3 drops by
        // 1, the combo resets and rmiss grows.
        if ((nt < 0.5f))
        {
            storymain00.area3--;
            (rcombo.gz) = 0;
            (storymain00.rmiss)++;
            coby = (GameObject)GameObject.Instantiate(miss, new Vector3(1, -1.5f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }
    }
}
