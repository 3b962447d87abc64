/*
 * Runs the album picker. While the button is held, a camera raycast moves the ball over the
 * "screen" surface and highlights whichever album is the nearest hit. On release, it starts the
 * "player" animation if an album was under the pointer, and a horizontal drag of more than 80
 * pixels plays "right" or "left" on the album animator. Escape loads "rolebattle".
 */
using System;
using UnityEngine;

[Serializable]
public class albummain : MonoBehaviour
{
	public GameObject ball;

	private RaycastHit[] hits;

	public RaycastHit hit;

	private Ray ray;

	private float check;

	private Vector2 startpos;

	private Vector2 endpos;

	public GameObject album1;

	public GameObject album2;

	public GameObject album3;

	public GameObject album;

	public GameObject album1texture1;

	public GameObject album1texture2;

	public GameObject album1texture3;

	public GameObject album2texture1;

	public GameObject album2texture2;

	public GameObject album2texture3;

	public GameObject album3texture1;

	public GameObject album3texture2;

	public GameObject album3texture3;

	public GameObject albumanimat;

	public virtual void Start()
	{
		// Only album 2's third texture keeps a collider at start.
		album1texture3.collider.enabled = false;
		album3texture3.collider.enabled = false;
		album2texture3.collider.enabled = true;
	}

	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hits = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 1000f);
			// Sorting far to near leaves the nearest collider last, which is what hit ends up
			// holding.
			System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
			Debug.DrawRay(Camera.main.transform.position, ray.direction, new Color(255f, 0f, 0f, 255f));
			for (int i = 0; i < hits.Length; i++)
			{
				hit = hits[i];
				if (hit.collider.tag == "screen")
				{
					ball.transform.position = hit.point;
				}
			}
			// hit holds the last element of the RaycastAll array, sorted above so that it is the
			// nearest collider.
			if ((hit.collider.tag == "album1"))
			{
				album1texture2.renderer.enabled = true;
				album1texture1.renderer.enabled = false;
			}
			else
			{
				album1texture1.renderer.enabled = true;
				album1texture2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "album2"))
			{
				album2texture2.renderer.enabled = true;
				album2texture1.renderer.enabled = false;
			}
			else
			{
				album2texture1.renderer.enabled = true;
				album2texture2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "album3"))
			{
				album3texture2.renderer.enabled = true;
				album3texture1.renderer.enabled = false;
			}
			else
			{
				album3texture1.renderer.enabled = true;
				album3texture2.renderer.enabled = false;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			startpos = Input.mousePosition;
		}
		// hit is the value kept from the last frame the button was held, so the release acts on
		// whatever was under the pointer then.
		if (Input.GetMouseButtonUp(0))
		{
			album1texture1.renderer.enabled = true;
			album1texture2.renderer.enabled = false;
			album2texture1.renderer.enabled = true;
			album2texture2.renderer.enabled = false;
			album3texture1.renderer.enabled = true;
			album3texture2.renderer.enabled = false;
			if ((hit.collider.tag == "album1"))
			{
				((Animator)albumanimat.GetComponent(typeof(Animator))).SetBool("player", true);
			}
			if ((hit.collider.tag == "album2"))
			{
				((Animator)albumanimat.GetComponent(typeof(Animator))).SetBool("player", true);
			}
			if ((hit.collider.tag == "album3"))
			{
				((Animator)albumanimat.GetComponent(typeof(Animator))).SetBool("player", true);
			}
			endpos = Input.mousePosition;
			// Either difference over 80 counts as a swipe. For example, start x 100 and end x 250
			// gives 150, and end > start plays "right".
			if ((((startpos.x - endpos.x) > 80) || ((endpos.x - startpos.x) > 80)))
			{
				if ((endpos.x > startpos.x))
				{
					((Animator)album.GetComponent(typeof(Animator))).SetBool("right", true);
				}
				if ((endpos.x < startpos.x))
				{
					((Animator)album.GetComponent(typeof(Animator))).SetBool("left", true);
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("rolebattle");
		}
	}
}
