/*
 * Starts an asynchronous load of scene ep0-2 in Start. Activation is enabled at once, so the scene
 * change happens without next.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class EpisodeZeroPartTwoLoader : MonoBehaviour
{
	public AsyncOperation async;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("ep0-2");
		async.allowSceneActivation = true;
		yield return async;
	}
	public virtual void Update()
	{
	}
	public virtual void next()
	{
	}
	public virtual void Main()
	{
	}
}
