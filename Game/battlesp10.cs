using System;
using UnityEngine;

[System.Serializable]
public class battlesp10 : MonoBehaviour 
{
	
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}

	/// <summary>
	/// Setting the counter to 4 makes the next OnGUI pass convert it right away into a lane point
	/// for area2.
	/// </summary>
	public virtual void  ActivateArea (){
	battlemain02 . area2  = 4;
}

	public virtual void  Main (){
	}
}
