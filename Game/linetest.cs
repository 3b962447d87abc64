/*
 * Moves the ball to the pointer on the "screen" surface and changes a health bar that starts at
 * width 0. Each held frame adds to the width for every hit collider: "miss" takes 0.1 off, "good"
 * adds 0.1 and "prefect" adds 0.2. Holding over "good" for 30 frames adds 3.0.
 */
using System;
using UnityEngine;

[Serializable]
public class linetest : MonoBehaviour
{
	public GameObject ball;

	public GameObject healthBar;

	private RaycastHit[] hits;

	[NonSerialized]
	public static RaycastHit hit;

	private Ray ray;

	private float check;

	public linetest()
	{
	}

	public virtual void Start()
	{
		healthBar.transform.localScale = new Vector3(0f, 1f, 1f);
	}

	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hits = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 1000f);
			Debug.DrawRay(Camera.main.transform.position, ray.direction, new Color(255f, 0f, 0f, 255f));
			for (int i = 0; i < hits.Length; i++)
			{
				// hit is static, and after the loop it holds the last element of the unsorted
				// array; linebeheaver reads it.
				hit = hits[i];
				if ((hit.collider.tag == "screen"))
				{
					ball.transform.position = hit.point;
				}
				if ((hit.collider.tag == "miss"))
				{
					healthBar.transform.localScale = healthBar.transform.localScale - new Vector3(0.1f, 0f, 0f);
				}
				if ((hit.collider.tag == "good"))
				{
					healthBar.transform.localScale = healthBar.transform.localScale + new Vector3(0.1f, 0f, 0f);
				}
				if ((hit.collider.tag == "prefect"))
				{
					healthBar.transform.localScale = healthBar.transform.localScale + new Vector3(0.2f, 0f, 0f);
				}
			}
		}
	}
}
