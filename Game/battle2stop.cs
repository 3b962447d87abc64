/*
 * While a "ball" collider stays in this trigger with the left mouse button held and
 * battlemain02.paused false, this spawns stopmenu at the origin, sets paused and the static
 * stoppress, and switches its own collider off; OnGUI keeps that collider off while stoppress is
 * true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class battle2stop : MonoBehaviour 
{
		
		public  GameObject  stopmenu ;
		
		private GameObject coby;
	
		[System.NonSerialized]
		public static bool  stoppress ;


public virtual void  Start (){

stoppress  = false;
}

public virtual void  Update (){

}

public virtual void  OnTriggerStay ( Collider  other  ){
if (Input .GetMouseButton (0) &&  other .tag == "ball" && battlemain02 . paused  ==  false )
{
coby  = (GameObject ) Instantiate(stopmenu ,new Vector3(0,0,0),new Quaternion(0,0,0,0));
battlemain02 . paused  = true;
this .gameObject.collider.enabled = false;
stoppress  = true;
}
}

public virtual void  OnGUI (){
if (stoppress  ==  false )return;
this .gameObject.collider.enabled = false;
}

public virtual void  Main (){
	}
}
