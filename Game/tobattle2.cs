/*
 * Loads scene newbattle2 asynchronously with activation held back. next is the single point that
 * lets Unity switch to that scene.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class tobattle2 : MonoBehaviour
{
	public AsyncOperation async;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("newbattle2");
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
