using UnityEngine;

[System.Serializable]
public class ReleaseDeactivator : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// Hides its own object when the button is released while the ball is over it.
    /// </summary>
    void OnTriggerStay(Collider other)
    {

        if (other.tag == "ball")
        {
            if (Input.GetMouseButtonUp(0))
            {
                this.gameObject.SetActive(false);
            }
        }
    }

}
