using System;
using UnityEngine;

[Serializable]
public class Gline : MonoBehaviour
{
	public GameObject line1;

	public GameObject line2;

	public GameObject line3;

	public float lineSpeed;

	private int check;

	private float alpha;

	public Gline()
	{
		alpha = 255f;
	}

	/// <summary>
	/// The two lines start at x -8 and 8 and move toward the centre. line3 starts with zero width.
	/// </summary>
	public virtual void Start()
	{
		Vector3 vector = line1.transform.position;
		vector.x = -8;
		line1.transform.position = vector;
		Vector3 vector5 = line2.transform.position;
		vector5.x = 8;
		line2.transform.position = vector5;
		Vector3 vector10 = line3.transform.localScale;
		vector10.x = 0;
		line3.transform.localScale = vector10;
	}

	public virtual void Update()
	{
		line1.transform.position = line1.transform.position + new Vector3(lineSpeed * Time.deltaTime, 0f, 0f);
		line2.transform.position = line2.transform.position - new Vector3(lineSpeed * Time.deltaTime, 0f, 0f);
		// Once both lines are within 4.23 of centre, they stop and fade their alpha by 2 per
		// second, so from 1 the fade takes about half a second. Their colliders are turned off and
		// line3 widens by 1.5 per second.
		if (!((line1.transform.position.x < -4.23f)))
		{
			if (!((line2.transform.position.x > 4.23f)))
			{
				lineSpeed = 0f;
				float num = line1.transform.renderer.material.color.a - (2 * Time.deltaTime);
				Color color = line1.transform.renderer.material.color;
				color.a = num;
				line1.transform.renderer.material.color = color;
				float num4 = line2.transform.renderer.material.color.a - (2 * Time.deltaTime);
				Color color5 = line2.transform.renderer.material.color;
				color5.a = num4;
				line2.transform.renderer.material.color = color5;
				line1.collider.enabled = false;
				line2.collider.enabled = false;
				float num9 = line3.transform.localScale.x + (1.5f * Time.deltaTime);
				Vector3 vector = line3.transform.localScale;
				vector.x = num9;
				line3.transform.localScale = vector;
				// When the alpha reaches zero the object is destroyed and the spawner's newline
				// flag is cleared.
				if (!(line1.transform.renderer.material.color.a > 0))
				{
					Component.Destroy(gameObject);
					LineSpawner.newline = 0;
				}
			}
		}
	}
}
