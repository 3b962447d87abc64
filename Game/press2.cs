/*
 * Turns each fresh left-button press into one press animation and one tutorial step forward.
 */
using UnityEngine;

[System.Serializable]
public class press2 : MonoBehaviour
{
    private bool check;
    public GameObject press;
    // Use this for initialization
    void Start()
    {
        check = true;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public   void reset()
    {
        ((Animator)press.GetComponent(typeof(Animator))).SetBool("press", false);
    }

    void OnGUI()
    {
        // check blocks repeats until the button is released, because OnGUI can run several times
        // in one frame.
        if (check && Input.GetMouseButtonDown(0))
        {
            ((Animator)press.GetComponent(typeof(Animator))).SetBool("press", true);
            check = false;
            // Steps 6 and 8 stay put because at those steps the practice note moves the tutorial
            // on.
            if (teachtxt.Step == 6|| teachtxt.Step == 8) teachtxt.Step += 0;
            else
            {
                teachtxt.Step += 1;
                teachtxt.ShowText = true;
            }
        }
        if (Input.GetMouseButtonUp(0)) check = true;
    }
}
