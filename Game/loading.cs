/*
 * Clears MusicKeeper's static music flag in Awake, then preloads scene ep0game. That scene stays
 * held until next allows its activation.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class loading : MonoBehaviour
{
	public AsyncOperation async;
	public virtual void Awake()
	{
		MusicKeeper.music = false;
	}
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("ep0game");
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
