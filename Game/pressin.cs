using UnityEngine;

[System.Serializable]
public class pressin : MonoBehaviour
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
    /// Empty handler, so this component does nothing per GUI pass.
    /// </summary>
    void OnGUI()
    {
    }
}
