/*
 * Same approaching marker as move01, but it starts at x = -1, z = 37, is hidden until z reaches 5
 * and reacts only to Z. At one unit per second it becomes visible 32 s after Start and is in the
 * hit window (z from 1 to 0) from 36 to 37 s. A Z press there logs a hit and sets move01.MP to 1,
 * while a press with z in (1, 2] logs a miss. Either press destroys the marker.
 */
using System;
using UnityEngine;

[Serializable]
public class moveB3 : MonoBehaviour
{
	public float Scale01;
	private float alpha = 50.0f;

	public void Start()
	{
		Renderer _renderer;
		Vector3 posX = transform.position;
		posX.x = -1;
		transform.position = posX;
		Vector3 posY = transform.position;
		posY.y = 0;
		transform.position = posY;
		Vector3 posZ = transform.position;
		posZ.z = 37;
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
		// Disabled again every frame, so the marker stays invisible for the 32 s it takes to fall
		// from 37 to 5.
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
			// Destroy is deferred to the end of the frame, so a Z press in the same frame as z
			// reaching exactly 0 still counts as a hit.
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
