using UnityEngine;

[System.Serializable]
public class DialogueAdvance : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Jumps ep0talk0 to line 6 and asks it to show that line.
    /// </summary>
    public   void AdvanceDialogue()
    {
        ep0talk0.LineIndex = 6;
        ep0talk0.LineShown = true;
    }
}
