/*
 * Fills player one's meter from touchpos.LineTouchState 1 and fires three attack flags when it is
 * full. Each flag is cleared by its reader: Play1Attack1 by PlayerTwoHealthBar, Play1Attack2 by
 * Tbody and Play1Attack3 by Jbody.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerOneMeter : MonoBehaviour
{
	private int widthStep;

	[NonSerialized]
	public static int Play1Attack1;

	[NonSerialized]
	public static int Play1Attack2;

	[NonSerialized]
	public static int Play1Attack3;

	public PlayerOneMeter()
	{
		widthStep = 255;
	}

	public virtual void Start()
	{
		transform.localScale = new Vector3(0f, 28f, 1f);
		Play1Attack1 = 0;
		Play1Attack2 = 0;
		Play1Attack3 = 0;
	}

	public virtual void Update()
	{
		if ((touchpos.LineTouchState == 1))
		{
			transform.localScale = transform.localScale + new Vector3(widthStep, 0f, 0f);
			touchpos.LineTouchState = 0;
		}
		// Two touches make 0 + 255 + 255 = 510, the exact width that empties the meter and raises
		// the flags.
		if ((transform.localScale.x == 510))
		{
			transform.localScale = new Vector3(0f, 28f, 1f);
			Play1Attack1 = 1;
			Play1Attack2 = 1;
			Play1Attack3 = 1;
		}
	}
}
