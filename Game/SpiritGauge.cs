/*
 * Keeps the shared spirit score, feeds it to the gauge animation, and at three points moves the
 * tutorial to step 10 and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class SpiritGauge : MonoBehaviour
{
    /// <summary>
    /// Static so point7 can add hits and subtract misses.
    /// </summary>
    static public int SpiritPoints;
    public Animator spanima;


    // Use this for initialization
    void Start()
    {
        SpiritPoints = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
        spanima.SetFloat("sp", SpiritPoints);
        if (SpiritPoints >= 3)
        {
            teachtxt.Step = 10;
            teachtxt.ShowText = true;
            Destroy(gameObject);

        }
        if(SpiritPoints <0)
        {
            SpiritPoints = 0;
        }
    }
}
