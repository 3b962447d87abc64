/*
 * Spawns gline prefabs on a beat sheet: Update advances musictime in seconds and, every tenth of a
 * second, calls creatline with the whole-second count. creatline compares that count with the next
 * linetime entry, spawns one line on a match and destroys this spawner after the last entry. OnGUI
 * restarts the ready object's audio whenever it is not playing.
 */
using System;
using UnityEngine;
[Serializable]
public class liraline : MonoBehaviour
{
    private float musictime;
    private float timer;
    private int ms;
    private int liramusictime;
    private int ltime;
    private float nt;
    private float bt;
    private int stop;
    public GameObject ready;
    public GameObject gline;
    private GameObject coby;
    /// <summary>
    /// Seconds at which to spawn, matched in order through i, so they must ascend; each entry is
    /// matched during the one whole second it names.
    /// </summary>
    private int[] linetime;
    private float[] posy;
    private int i;
    private int n;
    public liraline()
    {
        ms = 1;
        linetime = new int[]{1, 3, 6, 9, 12, 15, 18, 21, 24, 27, 30, 33, 36, 39, 42, 45, 48, 51, 54, 57, 60, 63, 66, 67, 68, 70, 71, 72, 73, 74, 75, 76, 77, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 93, 96, 99, 102, 105, 108, 110, 114, 116, 117};
        posy = new float[]{0.95f, 0.02f, -0.93f};
    }
    public virtual void Start()
    {
        this.stop = 0;
        this.ltime = 0;
        this.timer = this.musictime;
    }
    public virtual void Update()
    {
        this.musictime += this.ms * Time.deltaTime;
        // Throttles creatline to about ten calls a second; a match advances i at once, so later
        // calls in the same second see the next entry and spawn nothing more.
        if (this.musictime - this.timer >= 0.1f)
        {
            this.timer = this.musictime;
            this.liramusictime = (int)this.musictime;
            Debug.Log(this.liramusictime);
            this.creatline();
        }
    }
    public virtual void OnGUI()
    {
        if (!this.ready.audio.isPlaying)
        {
            this.ready.audio.Play();
            this.ms = 1;
        }
    }

    public virtual void creatline()
    {
        if (this.liramusictime == this.linetime[this.i])
        {
            // Random.Range(1, 3) returns 1 or 2, so lines spawn at posy 0.02 or -0.93.
            this.coby = (GameObject)UnityEngine.Object.Instantiate(this.gline, new Vector3(0, this.posy[UnityEngine.Random.Range(1, 3)], 0), new Quaternion(0, 0, 0, 0));
            this.i++;
        }
        // i reaches linetime.Length only after the last of the 55 entries spawns, so the spawner
        // removes itself before indexing past the array.
        if (this.i == this.linetime.Length) UnityEngine.Object.Destroy(this.gameObject);
    }
}
