/*
 * Drives the TAT and TH animator bools from attack flags. Play1Attack2 from PlayerOneMeter raises
 * TAT and Play2Attack3 from PlayerTwoMeter raises TH. The two share one 30-frame countdown that
 * clears both bools at once.
 */
using System;
using UnityEngine;

[Serializable]
public class Tbody : MonoBehaviour
{
	public Animator animator;

	public bool IsTatActive;

	public bool IsThActive;

	public int finalcountdown;

	public int finalcountdown1;

	public int count;

	public Tbody()
	{
		count = 1;
	}

	public virtual void Start()
	{
		animator = ((Animator)(gameObject.GetComponent(typeof(Animator))));
	}

	public virtual void Update()
	{
		// The bools are pushed before the flags are read, so a newly raised attack reaches the
		// animator on the next frame.
		animator.SetBool("TAT", IsTatActive);
		animator.SetBool("TH", IsThActive);
		if ((PlayerOneMeter.Play1Attack2 == 1))
		{
			IsTatActive = true;
			Debug.Log(IsTatActive);
			finalcountdown = 1;
			finalcountdown1 = 30;
			Debug.Log(finalcountdown);
			PlayerOneMeter.Play1Attack2 = 0;
		}
		if ((PlayerTwoMeter.Play2Attack3 == 1))
		{
			IsThActive = true;
			Debug.Log("TH1");
			finalcountdown = 1;
			finalcountdown1 = 30;
			Debug.Log(finalcountdown);
			PlayerTwoMeter.Play2Attack3 = 0;
		}
		if ((finalcountdown == 1))
		{
			// Truncation takes one off per frame while deltaTime is below 1, so the bools clear
			// thirty frames after the last trigger.
			finalcountdown1 = (int)(finalcountdown1 - (count * Time.deltaTime));
			Debug.Log(finalcountdown1);
			if ((finalcountdown1 == 0))
			{
				IsTatActive = false;
				Debug.Log(IsTatActive);
				finalcountdown = 0;
				IsThActive = false;
				Debug.Log("TH0");
				finalcountdown = 0;
			}
		}
	}
}
