/*
 * Clears MusicKeeperTwo's static music flag in Awake, then loads scene ep1-4 in the background.
 * The scene stays held, not activated, until next is called.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class EpisodeOneEndLoader : MonoBehaviour
{
	public AsyncOperation async;
	public virtual void Awake()
	{
		MusicKeeperTwo.music = false;
	}
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("ep1-4");
		async.allowSceneActivation = false;
		yield return async;
	}
	public virtual void Update()
	{
	}
	public virtual void next()
	{
		async.allowSceneActivation = true;
	}
	public virtual void Main()
	{
	}
}
