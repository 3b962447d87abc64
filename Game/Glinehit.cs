/*
 * Scores a line hit. A ball tagged ball1 or ball2 entering the trigger while the mouse button is
 * held credits that player and starts the fade. Update then fades line1 and line2, widens line3
 * and destroys gline once line1 is transparent.
 */
using System;
using UnityEngine;

[Serializable]
public class Glinehit : MonoBehaviour
{
	public GameObject line1;

	public GameObject line2;

	public GameObject line3;

	public GameObject gline;

	private int check;

	private int check2;

	public Glinehit()
	{
	}

	public virtual void Start()
	{
		check2 = 0;
	}

	public virtual void Update()
	{
		// check stays 1 from any frame with the button held until a release frame, so
		// OnTriggerEnter only counts contacts made while holding.
		if (Input.GetMouseButton(0))
		{
			check = 1;
		}
		if (Input.GetMouseButtonUp(0))
		{
			check = 0;
		}
		// check2 is never reset here, so once set, every later frame keeps fading until gline is
		// gone.
		if ((check2 == 1))
		{
			Color color = line1.transform.renderer.material.color;
			color.a = color.a - (2 * Time.deltaTime);
			line1.transform.renderer.material.color = color;
			Color color2 = line2.transform.renderer.material.color;
			color2.a = color2.a - (2 * Time.deltaTime);
			line2.transform.renderer.material.color = color2;
			Vector3 scale = line3.transform.localScale;
			scale.x = scale.x + (1.5f * Time.deltaTime);
			line3.transform.localScale = scale;
			if (!(line1.transform.renderer.material.color.a > 0))
			{
				Destroy(this.gline);
			}
			line1.collider.enabled = false;
			line2.collider.enabled = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if ((check == 1))
		{
			// ball1 credits player 1: it adds to PlayerOneBattle.GetCount and to
			// Player2Controller.p2miss, and ball2 does the mirror image.
			if ((other.tag == "ball1"))
			{
				check2 = 1;
				battlemain.LastGoalPlayer = 1;
				Player2Controller.p2miss++;
				PlayerOneBattle.GetCount++;
			}
			if ((other.tag == "ball2"))
			{
				check2 = 1;
				battlemain.LastGoalPlayer = 2;
				Player2Controller.GetCount++;
				PlayerOneBattle.p1miss++;
			}
		}
	}
}
