/*
 * Same approaching marker as move01, but it starts at x = -2, z = 21, is hidden until z reaches 5
 * and reacts only to Z. With z falling one unit per second, it appears 16 s after Start and is in
 * the hit window (z from 1 to 0) between 20 and 21 s. A Z press inside that window logs a hit and
 * sets move01.MP to 1, and a press with z in (1, 2] logs a miss. Either press destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class moveB2 : MonoBehaviour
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
		posZ.z = 21;
		transform.position = posZ;
		_renderer = gameObject.GetComponentInChildren<Renderer>();
		gameObject.renderer.enabled = true;
		// Sets red, green and blue to 0.5 one channel at a time, leaving the material's alpha as
		// it was; Update later switches to white at z ≤ 1.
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
			transform.localScale = transform.localScale + new Vector3(Scale01 * Time.deltaTime, Scale01 * Time.deltaTime, 0);
		}
		alpha = alpha + 0.5f;
		float fade = alpha / 255.0f;
		Color color = _renderer.material.color;
		color.a = fade;
		_renderer.material.color = color;
		// Key presses are ignored while z is above 2, so an early Z neither scores nor destroys
		// the marker.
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
