/*
 * Preloads scene newbattle1 in Start and holds it. Calling next before Start has assigned async
 * would meet a null reference.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class loading1 : MonoBehaviour
{
	public AsyncOperation async;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("newbattle1");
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
