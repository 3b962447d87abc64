/*
 * Answer button: while the touch ball rests on it, a held button shows the pressed sprite, and
 * releasing over it opens nextboard with nextsence set to 0.
 */
using UnityEngine;

[System.Serializable]
public class teachanswer1 : MonoBehaviour
{
    public GUIText answer;
    public GameObject normal;
    public GameObject press;
    public GameObject nextboard;
	// Use this for initialization
	void Start () {
        answer.text = "再聽一次";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerStay(Collider other)
    {

        if (other.tag == "ball")
        {
            if (Input.GetMouseButton(0))
            {
                this.press.renderer.enabled = true;
                normal.renderer.enabled = false;
            }
            if (Input.GetMouseButtonUp(0))
            {
                nextboard.SetActive(true);
                epgamenextsence.nextsence = 0;
            }
        }
    }

    /// <summary>
    /// Leaving while still held restores the normal sprite, so dragging off cancels the pressed
    /// look.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        if (Input.GetMouseButton(0) && other.tag == "ball")
        {
            this.press.renderer.enabled = false;
            normal.renderer.enabled = true;
        }
    }
}
