/*
 * Same approaching marker as move01, but it starts at x = -2, z = 48, is hidden until z reaches 5
 * and reacts only to Z. Falling one unit per second, it appears 43 s after Start and is in the hit
 * window (z from 1 to 0) between 47 and 48 s. A Z press inside that window logs a hit and sets
 * move01.MP to 1, and a press with z in (1, 2] logs a miss. Either press destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class moveB4 : MonoBehaviour
{
	public float Scale01;
	private float alpha = 50.0f;

	public void Start()
	{
		Renderer _renderer;
		Vector3 posX = transform.position;
		posX.x = -2;
		transform.position = posX;
		Vector3 posY = transform.position;
		posY.y = 0;
		transform.position = posY;
		Vector3 posZ = transform.position;
		posZ.z = 48;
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
		transform.localScale = new Vector3(0.05f, 0.05f, 1.0f);
	}

	public void Update()
	{
		Renderer _renderer = gameObject.GetComponentInChildren<Renderer>();
		float newZ = transform.position.z - 1 * Time.deltaTime;
		Vector3 position = transform.position;
		position.z = newZ;
		transform.position = position;
		gameObject.renderer.enabled = false;
		if (transform.position.z <= 5)
		{
			gameObject.renderer.enabled = true;
			// Growth starts only once the marker is visible, so it begins at 0.05 wide and 0.05
			// high when it appears at z = 5.
			transform.localScale = transform.localScale + new Vector3(Scale01 * Time.deltaTime, Scale01 * Time.deltaTime, 0);
		}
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
			if (transform.position.z <= 0)
			{
				Destroy(gameObject);
			}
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
					// Writes the score held by move01 rather than a field of its own; a hit here
					// always stores 1, whatever MP held before.
					move01.MP = 1;
					Debug.Log(move01.MP);
				}
			}
		}
	}

	public void Main()
	{
		Scale01 = 0.02f;
	}
}
