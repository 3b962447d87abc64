/*
 * Preloads scene newmusicchose from Start and keeps it held. While activation stays off, the yield
 * in Start does not complete.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class menutobattle1 : MonoBehaviour
{
	public AsyncOperation async;
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("newmusicchose");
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
