/*
 * Preloads scene ep0-clear in Start without activating it. The switch happens once next sets
 * allowSceneActivation to true.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class toep0clear : MonoBehaviour
{
	public AsyncOperation async;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("ep0-clear");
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
