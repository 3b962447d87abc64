/*
 * Spawns one or two randomly chosen pickups at random positions on its first Update, then removes
 * itself after three seconds. Start draws the count into many; Update spends it once and
 * afterwards only advances the lifetime timer.
 */
using System;
using UnityEngine;
[Serializable]
public class bonus : MonoBehaviour
{
    private int many;
    private int have;
    public GameObject b1;
    public GameObject b2;
    public GameObject b3;
    public GameObject b4;
    public GameObject b5;
    private int ps;
    private GameObject coby;
    private float ct;
    private float nt;
    public bonus()
    {
    }
    public virtual void Start()
    {
        // Random.Range with int arguments excludes the maximum, so many is 1 or 2.
        this.many = UnityEngine.Random.Range(1, 3);
        this.nt = this.ct = 0;
    }
    public virtual void Update()
    {
        // The loop counts i down from many, so as many pickups spawn as were drawn; setting many
        // to 0 keeps later Updates from spawning again.
        for (int i = this.many; 0 < i; i--)
        {
            // ps is 1 to 5, choosing one of the prefabs b1 to b5; x is a float from -1 to 2.6,
            // while y uses the int overload and so is -2, -1, 0 or 1.
            this.ps = UnityEngine.Random.Range(1, 6);
            switch (this.ps)
            {
                case 1:
                    // Each spawn overwrites coby, so only the last pickup stays referenced.
                    this.coby = (GameObject)UnityEngine.Object.Instantiate(this.b1, new Vector3(UnityEngine.Random.Range(-1f, 2.6f), UnityEngine.Random.Range(-2, 2), 0), new Quaternion(0, 0, 0, 0));
                    break;
                case 2:
                    this.coby = (GameObject)UnityEngine.Object.Instantiate(this.b2, new Vector3(UnityEngine.Random.Range(-1f, 2.6f), UnityEngine.Random.Range(-2, 2), 0), new Quaternion(0, 0, 0, 0));
                    break;
                case 3:
                    this.coby = (GameObject)UnityEngine.Object.Instantiate(this.b3, new Vector3(UnityEngine.Random.Range(-1f, 2.6f), UnityEngine.Random.Range(-2, 2), 0), new Quaternion(0, 0, 0, 0));
                    break;
                case 4:
                    this.coby = (GameObject)UnityEngine.Object.Instantiate(this.b4, new Vector3(UnityEngine.Random.Range(-1f, 2.6f), UnityEngine.Random.Range(-2, 2), 0), new Quaternion(0, 0, 0, 0));
                    break;
                case 5:
                    this.coby = (GameObject)UnityEngine.Object.Instantiate(this.b5, new Vector3(UnityEngine.Random.Range(-1f, 2.6f), UnityEngine.Random.Range(-2, 2), 0), new Quaternion(0, 0, 0, 0));
                    break;
            }
            this.many = 0;
        }
        // nt stays 0, so the object is destroyed once ct, the seconds since Start, reaches 3; at
        // 60 frames per second that is about 180 frames.
        this.ct += 1 * Time.deltaTime;
        if (this.ct - this.nt >= 3) UnityEngine.Object.Destroy(this.gameObject);
    }
}
