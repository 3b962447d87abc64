/*
 * Awake clears the static music flags on MusicKeeper, MusicKeeperOne, MusicKeeperTwo,
 * MusicKeeperThree and MusicKeeperFour before any loading starts. Start then preloads scene
 * newstorymap and holds it until next is called.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class menutostory1 : MonoBehaviour
{
	public AsyncOperation async;
	public virtual void Awake()
	{
		MusicKeeper.music = false;
		MusicKeeperOne.music = false;
		MusicKeeperTwo.music = false;
		MusicKeeperThree.music = false;
		MusicKeeperFour.music = false;
	}
	public virtual IEnumerator Start()
	{
		async = Application.LoadLevelAsync("newstorymap");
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
