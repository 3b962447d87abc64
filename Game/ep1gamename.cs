using UnityEngine;



[System.Serializable]
public class ep1gamename : MonoBehaviour
{
    public GUIText tename;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Replaces the displayed name with a fixed string.
    /// </summary>
    public void changename()
    {
        tename.guiText.text = "特雷爾&綾紗";
    }

}
