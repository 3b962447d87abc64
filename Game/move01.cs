/*
 * Moves a marker toward the camera along z at one unit per second from z = 5, grows its width and
 * height and raises its alpha each frame, and turns it from grey to white once z reaches 1. A Z or
 * U press while z is 2 or less destroys it. Inside z 0 to 1 the press logs a hit and stores 1 for
 * Z or 2 for U in the static MP; otherwise it logs a miss. The moveB scripts write to MP too, and
 * Start resets it to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class move01 : MonoBehaviour
{
	public float Scale01;
	/// <summary>
	/// Counts on a 0–255 scale: Update adds 0.5 per frame and divides by 255 for the alpha, so fade
	/// starts near 0.2 and reaches 1 after 410 frames.
	/// </summary>
	private float alpha = 50.0f;
	[NonSerialized]
	public static int MP;

	public void Start()
	{
		Renderer _renderer;
		Vector3 posX = transform.position;
		posX.x = 0;
		transform.position = posX;
		Vector3 posY = transform.position;
		posY.y = 0;
		transform.position = posY;
		Vector3 posZ = transform.position;
		posZ.z = 5.0f;
		transform.position = posZ;
		_renderer = gameObject.GetComponentInChildren<Renderer>();
		gameObject.renderer.enabled = true;
		Color colorR = _renderer.material.color;
		colorR.r = 0.5f;
		_renderer.material.color = colorR;
		Color colorG = _renderer.material.color;
		colorG.g = 0.5f;
		_renderer.material.color = colorG;
		Color colorB = _renderer.material.color;
		colorB.b = 0.5f;
		_renderer.material.color = colorB;
		// Clears the shared score whenever this component starts; the moveB scripts only ever set
		// it to 1.
		MP = 0;
		transform.localScale = new Vector3(0.05f, 0.05f, 1.0f);
	}

	public void Update()
	{
		Renderer _renderer;
		// Scaled by deltaTime, so from z = 5 the marker reaches the white hit window (z ≤ 1) after
		// 4 s and z = 0 after 5 s at any frame rate.
		float newZ = transform.position.z - 1 * Time.deltaTime;
		Vector3 position = transform.position;
		position.z = newZ;
		transform.position = position;
		// Width and height grow with time; the depth scale stays as Start set it.
		transform.localScale = transform.localScale + new Vector3(Scale01 * Time.deltaTime, Scale01 * Time.deltaTime, 0);
		_renderer = gameObject.GetComponentInChildren<Renderer>();
		alpha = alpha + 0.5f;
		float fade = alpha / 255.0f;
		Color color = _renderer.material.color;
		color.a = fade;
		_renderer.material.color = color;
		if (transform.position.z <= 2)
		{
			if (transform.position.z <= 1)
			{
				Color colorR = _renderer.material.color;
				colorR.r = 1;
				_renderer.material.color = colorR;
				Color colorG = _renderer.material.color;
				colorG.g = 1;
				_renderer.material.color = colorG;
				Color colorB = _renderer.material.color;
				colorB.b = 1;
				_renderer.material.color = colorB;
			}
			// Destroy takes effect at the end of the frame, so the key checks below still run in
			// the frame the marker passes z = 0.
			if (transform.position.z <= 0)
			{
				Destroy(gameObject);
			}
			// If Z and U both go down in the same frame inside the window, both blocks run and MP
			// ends as 2.
			if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.U))
			{
				if (Input.GetKeyDown(KeyCode.Z))
				{
					if (transform.position.z < 0 || transform.position.z > 1)
					{
						Destroy(gameObject);
						Debug.Log("you didn't get the point");
					}
					else
					{
						Destroy(gameObject);
						Debug.Log("you got the point");
						MP = 1;
						Debug.Log(MP);
					}
				}
				if (Input.GetKeyDown(KeyCode.U))
				{
					if (transform.position.z < 0 || transform.position.z > 1)
					{
						Destroy(gameObject);
						Debug.Log("you didn't get the point");
					}
					else
					{
						Destroy(gameObject);
						Debug.Log("you got the point");
						MP = 2;
						Debug.Log(MP);
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets the width and height growth to 0.02 units per second, which Update multiplies by
	/// deltaTime.
	/// </summary>
	public void Main()
	{
		Scale01 = 0.02f;
	}
}
