using UnityEngine;

[System.Serializable]
public class chpatern1 : MonoBehaviour
{
    public GameObject chaptern1;
    private GameObject coby;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Spawns the pattern at a fixed position; each call adds another copy.
    /// </summary>
    public   void SpawnChapterPattern()
    {

        coby = (GameObject)Instantiate(chaptern1, new Vector3(3.28f,-5,0),new Quaternion(0,0,0,0));

    }
}
