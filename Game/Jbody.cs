/*
 * Drives the JAT and JH animator bools from player attack flags. Play2Attack2 from PlayerTwoMeter
 * raises JAT and Play1Attack3 from PlayerOneMeter raises JH, and each flag is cleared once read.
 * Both triggers restart one shared countdown, and when it ends both bools drop together.
 */
using System;
using UnityEngine;

[Serializable]
public class Jbody : MonoBehaviour
{
	public Animator animator;

	public bool IsJatActive;

	public bool IsJhActive;

	public int finalcountdown;

	public int finalcountdown1;

	public int count;

	public Jbody()
	{
		count = 1;
	}

	public virtual void Start()
	{
		animator = ((Animator)(gameObject.GetComponent(typeof(Animator))));
	}

	public virtual void Update()
	{
		animator.SetBool("JAT", IsJatActive);
		animator.SetBool("JH", IsJhActive);
		if ((PlayerTwoMeter.Play2Attack2 == 1))
		{
			IsJatActive = true;
			Debug.Log("JAT1");
			finalcountdown = 1;
			finalcountdown1 = 30;
			Debug.Log(finalcountdown);
			PlayerTwoMeter.Play2Attack2 = 0;
		}
		if ((PlayerOneMeter.Play1Attack3 == 1))
		{
			IsJhActive = true;
			Debug.Log("JH1");
			finalcountdown = 1;
			finalcountdown1 = 30;
			Debug.Log(finalcountdown);
			PlayerOneMeter.Play1Attack3 = 0;
		}
		if ((finalcountdown == 1))
		{
			// The cast truncates: while deltaTime is under 1, each frame takes exactly one off, so
			// 30 reaches 0 after thirty frames.
			finalcountdown1 = (int)(finalcountdown1 - (count * Time.deltaTime));
			Debug.Log(finalcountdown1);
			if ((finalcountdown1 == 0))
			{
				IsJatActive = false;
				Debug.Log("JAT0");
				finalcountdown = 0;
				IsJhActive = false;
				Debug.Log("JH0");
				finalcountdown = 0;
			}
		}
	}
}
