using UnityEngine;

[System.Serializable]
public class hotblood : MonoBehaviour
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
    /// Reloads the scene "toep1game".
    /// </summary>
    public   void again()
    {
        Application.LoadLevel("toep1game");
    }
}
