/*
 * Spawns a gline prefab whenever battlemain's whole-second music clock reaches the next time in
 * linetime. ltime is consumed so each second tick spawns at most once. The spawner destroys itself
 * once battlemain.gameover is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LineSpawner : MonoBehaviour
{
	public GameObject gline;

	public float[] posy;

	private GameObject coby;

	[NonSerialized]
	public static int newline;

	private int[] linetime;

	private int i;

	public LineSpawner()
	{
		posy = new float[] {1.45f, 0.51f, -0.44f, -1.37f};
		linetime = new int[] {1, 3, 4, 9, 11, 15, 17, 20, 22, 23, 25, 27, 30, 32, 33, 35, 37, 39, 41, 45, 48, 49, 51, 53, 55, 56, 57, 59, 60, 62, 63, 64, 65, 67, 69, 70, 72, 73, 74, 75, 77, 78, 90};
	}

	public virtual void Start()
	{
		newline = 0;
		// i starts at 1, so linetime[0] is never matched and the first spawn is at second 3.
		i = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (((battlemain.musictime1 == linetime[i]) && (battlemain.ltime == 1)))
		{
			// Integer Random.Range excludes the upper bound, so the index is 1, 2 or 3 and y is
			// 0.51, -0.44 or -1.37.
			coby = (GameObject)Instantiate(gline, new Vector3(0f, posy[UnityEngine.Random.Range(1, 4)], 0f), new Quaternion(0f, 0f, 0f, 0f));
			newline = 1;
			battlemain.ltime = 0;
			i++;
		}
		if ((battlemain.gameover == 1))
		{
			Destroy(gameObject);
		}
	}
}
