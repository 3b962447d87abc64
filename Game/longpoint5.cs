/*
 * Turns the length of a hold over this note into one of four ratings and scores it into
 * storymain00.area5, lcombo.gy and storymain00.lhit or lmiss. Effects appear at (-2.45, -0.7). The
 * clock in nt advances only while the mouse button is down and a ball-tagged collider overlaps the
 * note, and a release during that overlap triggers the grading in destroy().
 */
using UnityEngine;

public class longpoint5 : MonoBehaviour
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
        // nt is never reset, so a pause from sliding off keeps the time already held: 0.3 s held,
        // a pause, then 0.4 s more gives 0.7 s.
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

                // One-shot guard: the fire effect is created on the first held frame only.
                if (check == true)
                {
                    coby1 = (GameObject)GameObject.Instantiate(fire, new Vector3((-2.45f), -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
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
        if ((!(nt < 0.8f)))
        {
            (storymain00.area5) += 2;
            (lcombo.gy)++;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(prefect, new Vector3((-2.45f), -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        if (((!(nt < 0.65f)) && (nt < 0.8f)))
        {
            (storymain00.area5) += 2;
            (lcombo.gy)++;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(good, new Vector3((-2.45f), -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        // Bad is the only rating that both counts as a hit and resets the combo; it adds 1 to
        // area5 instead of 2.
        if (((!(nt < 0.5f)) && (nt < 0.65f)))
        {
            (storymain00.area5)++;
            (lcombo.gy) = 0;
            (storymain00.lhit)++;
            coby = (GameObject)GameObject.Instantiate(bad, new Vector3((-2.45f), -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }

        // A miss lowers area5 by 1 and counts toward lmiss instead of lhit.
        if ((nt < 0.5f))
        {
            (storymain00.area5)--;
            (lcombo.gy) = 0;
            (storymain00.lmiss)++;
            coby = (GameObject)GameObject.Instantiate(miss, new Vector3((-2.45f), -0.7f, 0), (new Quaternion(0, 0, 0, 0)));
            GameObject.Destroy(gameObject);
        }
    }
}
