/*
 * HandleMiss destroys its own object if the button is held and linetest's shared last hit is
 * tagged "line".
 */
using System;
using UnityEngine;

[Serializable]
public class linebeheaver : MonoBehaviour
{
	public linebeheaver()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void HandleMiss()
	{
		if ((Input.GetMouseButton(0) && (linetest.hit.collider.tag == "line")))
		{
			Destroy(gameObject);
		}
	}
}
