/*
 * Grades a ball's contact with this ring by when it comes. nt counts seconds from Start, scaled by
 * mytimescale. On a "ball" trigger entry, ht takes nt, and its band picks one outcome: this
 * updates battlemain02's static lane counters and tallies and spawns a feedback prefab at a fixed
 * spot. A miss or bad contact restarts the clock; a good or perfect one leaves it stopped and
 * switches off both ring colliders.
 */
using System;
using UnityEngine;




[System.Serializable]
public class battle2rpoint4 : MonoBehaviour {
public GameObject ring;
public GameObject leftring;
public GameObject rightring;
public GameObject miss;
public GameObject BadEffect;
public GameObject good;
public GameObject prefect;
public GameObject lefthit;

private GameObject coby;
private bool  pointmiss ;
/// <summary>
/// Seconds since Start, advanced only while mytimescale is 1.
/// </summary>
private float  nt ;
private float  ht ;
/// <summary>
/// 1 runs the nt clock, 0 holds it.
/// </summary>
private float  mytimescale ;


public virtual void  Start (){
pointmiss  = true;
// Start switches both ring colliders back on, since close and a good or perfect contact switch
// them off.
leftring .collider.enabled = true;
rightring .collider.enabled = true;
ht  =  nt  = 0;
mytimescale  = 1;
}

public virtual void  Update (){
nt  += mytimescale  * Time .deltaTime;
}

public virtual void  destroy (){
Destroy(ring );
}

public virtual void  pmiss (){
battlemain02 . area4 --;
battlemain02 . rmiss ++;
coby  = (GameObject ) Instantiate(miss ,new Vector3(8.83f,-4.22f,0),new Quaternion(0,0,0,0));
}

public virtual void  canhit (){
pointmiss  = false;
}

public virtual void  close (){
leftring .collider.enabled = false;
rightring .collider.enabled = false;
}

public virtual void  OnTriggerEnter ( Collider  other  ){
if ( other .tag == "ball" )
{
// A miss or bad contact starts the clock again, so a later contact is graded at its own time.
mytimescale  = 0;
ht  = nt ;
// Example bands: a contact at 0.3 s or 1.8 s is a miss, 0.6 s or 1.4 s bad, 0.8 s or 1.2 s good,
// and 1.0 s perfect.
if (ht < 0.5f || ht > 1.5f)
{
(( Animator )leftring .GetComponent(typeof( Animator ))).SetBool("press",true);
(( Animator )rightring .GetComponent(typeof( Animator ))).SetBool("miss",true);
battlemain02 . area8 ++;
mytimescale  = 1;
}
if ((0.5f < ht && ht < 0.7f )||(1.3f < ht && ht < 1.5f ))
{
battlemain02 . area4 --;
battlemain02 . rbad ++;
mytimescale  = 1;
coby  = (GameObject ) Instantiate(BadEffect ,new Vector3(8.83f,-4.22f,0),new Quaternion(0,0,0,0));
(( Animator )leftring .GetComponent(typeof( Animator ))).SetBool("miss",true);
(( Animator )rightring .GetComponent(typeof( Animator ))).SetBool("press",true);
}
if ((0.7f < ht && ht < 0.9f )||(1.1f < ht && ht < 1.3f ))
{
(( Animator )leftring .GetComponent(typeof( Animator ))).SetBool("miss",true);
(( Animator )rightring .GetComponent(typeof( Animator ))).SetBool("press",true);
// With both colliders off, no later ball entry reaches this ring, and mytimescale stays 0, so nt
// keeps this contact's time.
leftring .collider.enabled = false;
rightring .collider.enabled = false;
battlemain02 . area4 ++;
battlemain02 . area8 --;
battlemain02 . lmiss ++;
battlemain02 . rgood ++;
coby  = (GameObject ) Instantiate(good ,new Vector3(8.83f,-4.22f,0),new Quaternion(0,0,0,0));
// coby now holds only this second clone; the first one is not tracked.
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0f,-4.22f,0),new Quaternion(0,0,0,0));
}
if ((0.9f < ht && ht < 1.1f ))
{
(( Animator )leftring .GetComponent(typeof( Animator ))).SetBool("miss",true);
(( Animator )rightring .GetComponent(typeof( Animator ))).SetBool("press",true);
leftring .collider.enabled = false;
rightring .collider.enabled = false;
battlemain02 . area4 ++;
battlemain02 . area8 --;
battlemain02 . lmiss ++;
battlemain02 . rprefect ++;
coby  = (GameObject ) Instantiate(prefect ,new Vector3(8.83f,-4.22f,0),new Quaternion(0,0,0,0));
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0f,-4.22f,0),new Quaternion(0,0,0,0));
}
}

}

public virtual void  Main (){
	}
}
