/*
 * Shrinks player two's bar from width 500 by 50 for each Play1Attack1 pulse, so ten pulses reach
 * zero.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerTwoHealthBar : MonoBehaviour
{
	private int widthStep;

	public PlayerTwoHealthBar()
	{
		widthStep = 50;
	}

	public virtual void Start()
	{
		transform.localScale = new Vector3(500f, 28f, 1f);
	}

	public virtual void Update()
	{
		if ((PlayerOneMeter.Play1Attack1 == 1))
		{
			transform.localScale = transform.localScale - new Vector3(widthStep, 0f, 0f);
			PlayerOneMeter.Play1Attack1 = 0;
		}
	}
}
