using UnityEngine;

[System.Serializable]
public class supectrest : MonoBehaviour
{
    public Animator TalkAnimator;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Ends the talking animation by clearing its "talk" flag.
    /// </summary>
    public   void ResetTalk()
    {
        TalkAnimator.SetBool("talk", false);
    }
}
