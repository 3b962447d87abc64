/*
 * Slides two bars toward each other from x -8 and x 8, then fades them, turns their colliders off
 * and stretches a third bar. When the first bar's alpha reaches zero, the object is destroyed and
 * LineSpawner.newline is cleared so another line can follow.
 */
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

	public virtual void Start()
	{
		Vector3 position = line1.transform.position;
		position.x = -8;
		line1.transform.position = position;
		Vector3 position2 = line2.transform.position;
		position2.x = 8;
		line2.transform.position = position2;
		Vector3 scale = line3.transform.localScale;
		scale.x = 0;
		line3.transform.localScale = scale;
	}

	public virtual void Update()
	{
		// Both bars move lineSpeed units per second in opposite directions. For example, at
		// lineSpeed 2 it takes (8 - 4.23) / 2 ≈ 1.9 s to close.
		line1.transform.position = line1.transform.position + new Vector3(lineSpeed * Time.deltaTime, 0f, 0f);
		line2.transform.position = line2.transform.position - new Vector3(lineSpeed * Time.deltaTime, 0f, 0f);
		// The fade starts only once both bars are past ±4.23, and lineSpeed is zeroed so they stop
		// there.
		if (!((line1.transform.position.x < -4.23f)))
		{
			if (!((line2.transform.position.x > 4.23f)))
			{
				lineSpeed = 0f;
				Color color = line1.transform.renderer.material.color;
				// Alpha falls 2 per second, so a colour that starts at alpha 1 is gone in about
				// half a second, while line3 widens by about 0.75 in that time.
				color.a = color.a - (2 * Time.deltaTime);
				line1.transform.renderer.material.color = color;
				Color color2 = line2.transform.renderer.material.color;
				color2.a = color2.a - (2 * Time.deltaTime);
				line2.transform.renderer.material.color = color2;
				line1.collider.enabled = false;
				line2.collider.enabled = false;
				Vector3 scale = line3.transform.localScale;
				scale.x = scale.x + (1.5f * Time.deltaTime);
				line3.transform.localScale = scale;
				if (!(line1.transform.renderer.material.color.a > 0))
				{
					Destroy(gameObject);
					LineSpawner.newline = 0;
				}
			}
		}
	}
}
