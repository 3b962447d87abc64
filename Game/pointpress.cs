using UnityEngine;

[System.Serializable]
public class pointpress : MonoBehaviour
{
    /// <summary>
    /// Demo target whose press animation plays when the pointer ball enters it.
    /// </summary>
    public Animator point;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "ball") point.SetBool("press", true);
    }
    /// <summary>
    /// Advances the caption to step 4 before the object is destroyed.
    /// </summary>
    public   void destroy()
    {
        teachtxt.Step = 4;
        teachtxt.ShowText = true;
        Destroy(gameObject);
    }
}
