/*
 * player() loads the "song" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class SongSelector : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void player()
	{
		Application.LoadLevel("song");
	}
}
