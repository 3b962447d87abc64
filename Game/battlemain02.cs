/*
 * Runs a two-sided touch battle screen. Eight public static counters, area1 to area8, drive eight
 * animators; when a counter passes 3 it is reset, 0.05 of health moves between the left and right
 * sides, and a hit effect is spawned. Each OnGUI pass also moves up to four marker objects to
 * where touches land on a "screen"-tagged collider, and rescales four health bars from the shared
 * static health values. It opens the pause menu through stoptime when stoppress is set or the app
 * is paused or loses focus. Start must run first, because the static counters, health values and
 * flags outlive the scene and would otherwise keep old values.
 */
using System;
using UnityEngine;

[System.Serializable]
public class battlemain02 : MonoBehaviour 
{
		 
    public GameObject  ball ;
	public GameObject  ball1 ;
	public GameObject  ball2 ;
	public GameObject  ball3 ;
	
	/// <summary>
	/// Touches 0 to 3 each have their own ray, hit array and last-hit field. The public hit field
	/// holds the last hit examined, which need not be a "screen" one.
	/// </summary>
	private RaycastHit [] hits  ;
	public RaycastHit  hit  ;
	private Ray  ray  ;
		
	private RaycastHit [] hits1  ;
	public RaycastHit  TouchHit1  ;
	private Ray  ray1  ;		
	
	private RaycastHit [] hits2  ;
	public RaycastHit  TouchHit2  ;
	private Ray  ray2  ;
		
	private RaycastHit [] hits3  ;
	public RaycastHit  TouchHit3  ;
	private Ray  ray3  ;
		
	private RaycastHit [] hits4  ;
	public RaycastHit  TouchHit4  ;
	private Ray  ray4  ;
		
	private RaycastHit [] hits5  ;
	public RaycastHit  TouchHit5  ;
	private Ray  ray5  ;

	/// <summary>
	/// Counters for area1 to area4 score for the left side and area5 to area8 for the right. They
	/// map to effect heights 4.14, 1.43, -1.37 and -4.22 in that order.
	/// </summary>
	[System.NonSerialized]
	public static int  area1 ;
	[System.NonSerialized]
	public static int  area2 ;
	[System.NonSerialized]
	public static int  area3 ;
	[System.NonSerialized]
	public static int  area4 ;
	[System.NonSerialized]
	public static int  area5 ;
	[System.NonSerialized]
	public static int  area6 ;
	[System.NonSerialized]
	public static int  area7 ;
	[System.NonSerialized]
	public static int  area8 ;
	
	public Animator  area1animation ;
	public Animator  area2animation ;
	public Animator  area3animation ;
	public Animator  area4animation ;
	public Animator  area5animation ;
	public Animator  area6animation ;
	public Animator  area7animation ;
	public Animator  area8animation ;
	
		
		 public GameObject  HealthBarLeft ;
         public GameObject  HealthBarRight ;
         public  GameObject  HealthBarLeftBack ;
         public GameObject  HealthBarRightBack ;
	/// <summary>
	/// Health runs from 0 to 2 and starts at 1. It is written straight into each bar's x scale, so
	/// a value of 1 means a width of 1.
	/// </summary>
	[System.NonSerialized]
	public static float  HealthLeft ;
	[System.NonSerialized]
	public static float  HealthRight ;
	
		 public   GameObject  stopmenu ;
         public   GameObject  stopbutton ;
         [System.NonSerialized]
         public static bool  paused ;
         [System.NonSerialized]
         public static bool  end ;
     	 [System.NonSerialized]
		 public static bool  stoppress ;
		 
		 private bool  isPause ;
		 private bool  isFocus ;
		 
		 public Animator  ready ;

		 /// <summary>
		 /// coby only ever holds the most recently spawned hit effect. stopmenucopy keeps stoptime
		 /// from stacking a second pause menu.
		 /// </summary>
		 private GameObject coby;
		 private GameObject stopmenucopy;

        /// <summary>
        /// Judgement tallies for each side; this script only resets them.
        /// </summary>
        [System.NonSerialized]
		public static int  lprefect ;
		[System.NonSerialized]
		public static int  lgood ;
		[System.NonSerialized]
		public static int  lbad ;
		[System.NonSerialized]
		public static int  lmiss ;
		[System.NonSerialized]
		public static int  rprefect ;
		[System.NonSerialized]
		public static int  rgood ;
		[System.NonSerialized]
		public static int  rbad ;
		[System.NonSerialized]
		public static int  rmiss ;
		
		public GameObject  lefthit ;
		public GameObject  righthit ;


/// <summary>
/// Resets every static here, because static values carry over between scene loads.
/// </summary>
public virtual void  Start (){

area1  = 0;
area2  = 0;
area3  = 0;
area4  = 0;
area5  = 0;
area6  = 0;
area7  = 0;
area8  = 0;

Vector3 hp1scale; 

HealthLeft  = 1;

hp1scale  = HealthBarLeft .transform.localScale;
hp1scale .x = HealthLeft;
HealthBarLeft .transform.localScale = hp1scale;

Vector3 hp2scale; 

HealthRight  = 1;
hp2scale  = HealthBarRight .transform.localScale;
hp2scale .x = HealthRight;
HealthBarRight .transform.localScale = hp2scale;


// The back bars take the same health values as the front bars, so both start at the same width.
Vector3 hp11scale; 

hp11scale  = HealthBarLeftBack .transform.localScale;
hp11scale .x = HealthLeft;
HealthBarLeftBack .transform.localScale = hp11scale;

Vector3 hp22scale; 

hp22scale  = HealthBarRightBack .transform.localScale;
hp22scale .x = HealthRight;
HealthBarRightBack .transform.localScale = hp22scale;

// Play starts unpaused, so the stop button can open a menu.
paused  = false;
end  = false;
stoppress  = false;

lprefect  = 0;
lgood  = 0;
lbad  = 0;
lmiss  = 0;

rprefect  = 0;
rgood  = 0;
rbad  = 0;
rmiss  = 0;
}

/// <summary>
/// Per-frame work lives in OnGUI, which Unity can call several times per frame, once per GUI event.
/// </summary>
public virtual void  Update (){

}

public virtual void  OnGUI (){
// A marker is parked at (0,7,0) when its touch index does not exist. For example, with two
// touches, ball2 and ball3 are parked.
if (Input.touchCount < 1)
ball .transform.position = new Vector3(0,7,0);
if (Input.touchCount < 2)
ball1 .transform.position = new Vector3(0,7,0);
if (Input.touchCount < 3)
ball2 .transform.position = new Vector3(0,7,0);
if (Input.touchCount < 4)
ball3 .transform.position = new Vector3(0,7,0);

// Bars are scaled before this pass changes health, so a change made below shows on the next pass.
Vector3 hp1scale; 

hp1scale  = HealthBarLeft .transform.localScale;
hp1scale .x = HealthLeft;
HealthBarLeft .transform.localScale = hp1scale;

Vector3 hp2scale; 

hp2scale  = HealthBarRight .transform.localScale;
hp2scale .x = HealthRight;
HealthBarRight .transform.localScale = hp2scale;


Vector3 hp11scale; 

hp11scale  = HealthBarLeftBack .transform.localScale;
hp11scale .x = HealthLeft;
HealthBarLeftBack .transform.localScale = hp11scale;

Vector3 hp22scale; 

hp22scale  = HealthBarRightBack .transform.localScale;
hp22scale .x = HealthRight;
HealthBarRightBack .transform.localScale = hp22scale;

// The animator receives the counter before the reset check, so a value of 4 reaches parameter "a6"
// once before it returns to 0.
area1animation .SetFloat("a6",area1);
area2animation .SetFloat("a6",area2);
area3animation .SetFloat("a6",area3);
area4animation .SetFloat("a6",area4);
area5animation .SetFloat("a6",area5);
area6animation .SetFloat("a6",area6);
area7animation .SetFloat("a6",area7);
area8animation .SetFloat("a6",area8);

// Example: area1 reaches 4, so it resets to 0, HealthLeft goes from 1 to 1.05, HealthRight from 1
// to 0.95, and lefthit spawns at y 4.14.
if (area1 > 3)
{
area1  = 0;
HealthLeft  +=0.05f;
HealthRight  -=0.05f;
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0,4.14f,0),new Quaternion(0,0,0,0));
}
// Negative counters are floored at 0 so the animator never sees them.
if (area1 < 0)area1  = 0;
if (area2 > 3)
{
area2  = 0;
HealthLeft  +=0.05f;
HealthRight  -=0.05f;
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0,1.43f,0),new Quaternion(0,0,0,0));
}
if (area2 < 0)area2  = 0;
if (area3 > 3)
{
area3  = 0;
HealthLeft  +=0.05f;
HealthRight  -=0.05f;
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0,-1.37f,0),new Quaternion(0,0,0,0));
}
if (area3 < 0)area3  = 0;
if (area4 > 3)
{
area4  = 0;
HealthLeft  +=0.05f;
HealthRight  -=0.05f;
coby  = (GameObject ) Instantiate(lefthit ,new Vector3(0,-4.22f,0),new Quaternion(0,0,0,0));
}
if (area4 < 0)area4  = 0;

// Mirror of the left lanes: these move health toward the right side and spawn righthit.
if (area5 > 3)
{
area5  = 0;
HealthLeft  -=0.05f;
HealthRight  +=0.05f;
coby  = (GameObject ) Instantiate(righthit ,new Vector3(0,4.14f,0),new Quaternion(0,0,0,0));
}
if (area5 < 0)area5  = 0;
if (area6 > 3)
{
area6  = 0;
HealthLeft  -=0.05f;
HealthRight  +=0.05f;
coby  = (GameObject ) Instantiate(righthit ,new Vector3(0,1.43f,0),new Quaternion(0,0,0,0));
}
if (area6 < 0)area6  = 0;
if (area7 > 3)
{
area7  = 0;
HealthLeft  -=0.05f;
HealthRight  +=0.05f;
coby  = (GameObject ) Instantiate(righthit ,new Vector3(0,-1.37f,0),new Quaternion(0,0,0,0));
}
if (area7 < 0)area7  = 0;
if (area8 > 3)
{
area8  = 0;
HealthLeft  -=0.05f;
HealthRight  +=0.05f;
coby  = (GameObject ) Instantiate(righthit ,new Vector3(0,-4.22f,0),new Quaternion(0,0,0,0));
}
if (area8 < 0)area8  = 0;

// Clamped to 0 to 2. Starting from 1 and moving 0.05 per hit, 20 one-sided hits empty one side.
if (HealthLeft > 2)HealthLeft  = 2;
if (HealthLeft < 0)HealthLeft  = 0;
if (HealthRight > 2)HealthRight  = 2;
if (HealthRight < 0)HealthRight  = 0;

// A touch is ignored during its Began phase, so its marker only moves from the next phase on.
// RaycastAll casts from the camera along the touch ray for 1000 units, and the last "screen" hit
// in the array sets the position.
if (Input.touchCount > 0 && Input.GetTouch(0).phase != TouchPhase.Began )
{
ray  = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
hits  = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 1000);

			for (int i = 0 ;i < hits .Length  ;i++)
			{
			hit  = hits [i];
			
				if (hit .collider.tag == "screen")
				{
				ball.transform.position = hit.point;
				}
			
			
			}
}

if (Input.touchCount > 1 && Input.GetTouch(1).phase != TouchPhase.Began )
{
ray1  = Camera.main.ScreenPointToRay(Input.GetTouch(1).position);
hits1  = Physics.RaycastAll(Camera.main.transform.position, ray1.direction, 1000);

			for (int j = 0 ;j < hits1 .Length  ;j++)
			{
			TouchHit1  = hits1 [j];
			
				if (TouchHit1 .collider.tag == "screen")
				{
				ball1.transform.position = TouchHit1.point;
				}
			
			
			}
}

if (Input.touchCount > 2 && Input.GetTouch(2).phase != TouchPhase.Began )
{
ray2  = Camera.main.ScreenPointToRay(Input.GetTouch(2).position);
hits2  = Physics.RaycastAll(Camera.main.transform.position, ray2.direction, 1000);

			for (int k = 0 ;k < hits2 .Length  ;k++)
			{
			TouchHit2  = hits2 [k];
			
				if (TouchHit2 .collider.tag == "screen")
				{
				ball2.transform.position = TouchHit2.point;
				}
			
			
			}
}

if (Input.touchCount > 3 && Input.GetTouch(3).phase != TouchPhase.Began )
{
ray3  = Camera.main.ScreenPointToRay(Input.GetTouch(3).position);
hits3  = Physics.RaycastAll(Camera.main.transform.position, ray3.direction, 1000);

			for (int l = 0 ;l < hits3 .Length  ;l++)
			{
			TouchHit3  = hits3 [l];
			
				if (TouchHit3 .collider.tag == "screen")
				{
				ball3.transform.position = TouchHit3.point;
				}
			
			
			}
}

// Once end is set, the stop button stops taking touches.
if (end )this.stopbutton .collider.enabled = false;

// paused must be set before stoptime, which does nothing otherwise. The collider is disabled so
// the button cannot fire again while the menu is open.
if (paused  ==  false &&  stoppress ==  true)
{
paused  = true;
stoptime ();
this.stopbutton .collider.enabled = false;
}

}

/// <summary>
/// Only pauses before end. Resuming here (pauseStatus false) does nothing, so leaving the pause is
/// handled elsewhere.
/// </summary>
public virtual void  OnApplicationPause ( bool  pauseStatus  ){
if (!end )
{
if (pauseStatus )
{
paused  = true;
stoptime ();
this.stopbutton .collider.enabled = false;
this.ready .SetBool("stop",true);}
}
}

/// <summary>
/// Losing focus takes the same path as an application pause.
/// </summary>
public virtual void  OnApplicationFocus ( bool  focusStatus  ){
if (!end )
{
if (focusStatus ==  false )
{
paused  = true;
stoptime ();
this.stopbutton .collider.enabled = false;
this.ready .SetBool("stop",true);}
}
}

/// <summary>
/// Only spawns the menu when paused is already true and no menu of its own is open, so callers
/// must set paused first; clearing stoppress prevents OnGUI from opening a second menu.
/// </summary>
public virtual void  stoptime (){
if (paused )
{
// Unity's overloaded null check treats a destroyed menu as null, so a new one can be spawned after
// the old one is destroyed.
if (stopmenucopy  == null) stopmenucopy  = (GameObject ) Instantiate(stopmenu ,new Vector3(0,0,0),new Quaternion(0,0,0,0));
this.ready.SetBool("stop",true);
stoppress  = false;
}
}

public virtual void  Main (){
	}
}
