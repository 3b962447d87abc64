using System;
using UnityEngine;

[System.Serializable]
public class battlesp11 : MonoBehaviour 
{
	
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}

	public virtual void  ActivateArea (){
	battlemain02 . area3  = 4;
}

	public virtual void  Main (){
	}
}
