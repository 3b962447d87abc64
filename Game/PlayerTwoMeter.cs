/*
 * Fills player two's meter from touchpos.LineTouchState 2 and fires three attack flags when it is
 * full. Play2Attack1 goes to PlayerOneHealthBar, Play2Attack2 to Jbody and Play2Attack3 to Tbody,
 * and each is cleared there.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerTwoMeter : MonoBehaviour
{
	private int widthStep;

	[NonSerialized]
	public static int Play2Attack1;

	[NonSerialized]
	public static int Play2Attack2;

	[NonSerialized]
	public static int Play2Attack3;

	public PlayerTwoMeter()
	{
		widthStep = 255;
	}

	public virtual void Start()
	{
		transform.localScale = new Vector3(0f, 28f, 1f);
		Play2Attack1 = 0;
		Play2Attack2 = 0;
		Play2Attack3 = 0;
	}

	public virtual void Update()
	{
		if ((touchpos.LineTouchState == 2))
		{
			transform.localScale = transform.localScale + new Vector3(widthStep, 0f, 0f);
			touchpos.LineTouchState = 0;
		}
		if ((transform.localScale.x == 510))
		{
			transform.localScale = new Vector3(0f, 28f, 1f);
			Play2Attack1 = 1;
			Play2Attack2 = 1;
			Play2Attack3 = 1;
		}
	}
}
