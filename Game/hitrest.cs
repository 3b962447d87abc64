/*
 * ResetHitAnimation clears the "hit" bool on the Animator of hitanimation.
 */
using System;
using UnityEngine;

[Serializable]
public class hitrest : MonoBehaviour
{
	public GameObject hitanimation;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void ResetHitAnimation()
	{
		((Animator)hitanimation.GetComponent(typeof(Animator))).SetBool("hit", false);
	}
}
