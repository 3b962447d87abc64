/*
 * Loads scene ep0-0 in the background with activation disabled. The coroutine keeps waiting until
 * next sets allowSceneActivation, and the scene change happens then.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class EpisodeZeroPrologueLoader : MonoBehaviour
{
	public AsyncOperation async;
	public Animator word;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("ep0-0");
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
