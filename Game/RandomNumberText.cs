using UnityEngine;

/// <summary>
/// Shows a random 0-998 for 3 s, then settles on a fixed value.
/// </summary>
[System.Serializable]
public class RandomNumberText : MonoBehaviour
{
    private float nt;
    private float bt;

    // Use this for initialization
    void Start()
    {
        bt = nt = 0;
        guiText.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        nt += 1 * Time.deltaTime;

        // bt never changes, so this is simply the first 3 seconds after start.
        if (nt - bt < 3)
        {
            guiText.text = string.Empty + Random.Range(0, 999);


        }
        else
        {
            guiText.text = string.Empty + 182;
        }
    }
}
