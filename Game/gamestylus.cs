/*
 * disc1play and disc2play each set the "play" bool on their disc's Animator.
 */
using System;
using UnityEngine;

[Serializable]
public class gamestylus : MonoBehaviour
{
	public GameObject disc1;

	public GameObject disc2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void disc1play()
	{
		((Animator)disc1.GetComponent(typeof(Animator))).SetBool("play", true);
	}

	public virtual void disc2play()
	{
		((Animator)disc2.GetComponent(typeof(Animator))).SetBool("play", true);
	}
}
