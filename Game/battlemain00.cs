/*
 * Runs a touch-driven two-sided battle screen. It moves up to four marker objects to where the
 * first four touches hit a collider tagged screen. It turns eight shared area counters into health
 * shifts and hit effects, and keeps four health bars scaled to two shared health values. The
 * counters and flags are static, so other scripts can raise them; OnGUI reads and resets them.
 * Start must run first so bars, counters and flags begin from known values. Pausing comes from the
 * static stoppress flag or from the app being paused or losing focus, and each of these routes
 * ends in stoptime.
 */
using UnityEngine;

[System.Serializable]
public class battlemain00 : MonoBehaviour {
	public GameObject ball; 
	public GameObject ball1; 	
	public GameObject ball2; 	
	public GameObject ball3; 		
	
	/// <summary>
	/// This group and the next three hold the ray and raycast results for touch indexes 0, 1, 2 and
	/// 3, in that order.
	/// </summary>
	private RaycastHit[] hits; 
	public RaycastHit hit; 
	private Ray ray;
	
	private RaycastHit[] hits1; 
	public RaycastHit SecondHit; 
	private Ray ray1;
	
	private RaycastHit[] hits2; 
	public RaycastHit ThirdHit; 
	private Ray ray2;
	
	private RaycastHit[] hits3; 
	public RaycastHit FourthHit; 
	private Ray ray3;
	
	private RaycastHit[] hits4; 
	public RaycastHit FifthHit; 
	private Ray ray4;
	
	private RaycastHit[] hits5; 
	public RaycastHit SixthHit; 
	private Ray ray5;
	
	/// <summary>
	/// OnGUI turns each counter into one hit once it goes above 3. Areas 1 to 4 favour
	/// FirstHpScale, areas 5 to 8 favour SecondHpScale, and any negative value is put back to 0.
	/// </summary>
	public static int area1;public static int area2;public static int area3;public static int area4;public static int area5;public static int area6;public static int area7;public static int area8;
	
	public Animator area1animation;public Animator area2animation;public Animator area3animation;public Animator area4animation;
	public Animator area5animation;public Animator area6animation;public Animator area7animation;public Animator area8animation;
	
	public GameObject FirstHpBar;public GameObject SecondHpBar;public GameObject ThirdHpBar;public GameObject FourthHpBar;
	
	/// <summary>
	/// Shared bar widths, clamped to 0..2 in OnGUI. FirstHpScale drives the first and third bars,
	/// and SecondHpScale drives the second and fourth.
	/// </summary>
	public static float FirstHpScale;public static float SecondHpScale;
		
	public GameObject stopmenu;
    public GameObject stopbutton; 
	
	public static bool paused;public static bool end;
    public static bool stoppress; 
	private bool isPause; 
    private bool isFocus;

	public Animator ready;
	private GameObject coby;
	private GameObject stopmenucopy;
	/// <summary>
	/// Left and right result tallies; this class only zeroes them in Start.
	/// </summary>
	public static int lprefect; public static int lgood; public static int lbad; public static int lmiss; 
	public static int rprefect; public static int rgood; public static int rbad; public static int rmiss; 
	
	public GameObject lefthit;
	public GameObject righthit;
	
	public virtual void Start () {					
		area1=0;area2=0;area3=0;area4=0;area5=0;area6=0;area7=0;area8=0;
		
		
		Vector3 scale;
		// localScale is a struct, so a copy is edited and assigned back. Each side's shared value
		// is reset to 1 and written into both of its bars.
		scale=FirstHpBar.transform.localScale;scale.x=FirstHpScale=1;FirstHpBar.transform.localScale=scale;
		scale=SecondHpBar.transform.localScale;scale.x=SecondHpScale=1;SecondHpBar.transform.localScale=scale;
		scale=ThirdHpBar.transform.localScale;scale.x=FirstHpScale=1;ThirdHpBar.transform.localScale=scale;
		scale=FourthHpBar.transform.localScale;scale.x=SecondHpScale=1;FourthHpBar.transform.localScale=scale;//ui
		paused=false;end=false;stoppress=false;//stat
		
		lprefect=0; lgood=0; lbad=0; lmiss=0; 
		rprefect=0; rgood=0; rbad=0; rmiss=0; 	
	}
	public virtual void Update () {
	
	}	

	public virtual void OnGUI(){
		// A marker whose touch index is absent is parked at (0,7,0).
		if(Input.touchCount<1)ball.transform.position = new Vector3 (0, 7, 0);
		if(Input.touchCount<2)ball1.transform.position = new Vector3 (0, 7, 0);
		if(Input.touchCount<3)ball2.transform.position = new Vector3 (0, 7, 0);
		if(Input.touchCount<4)ball3.transform.position = new Vector3 (0, 7, 0);
		
		
		Vector3 scale;
		scale=FirstHpBar.transform.localScale;scale.x=FirstHpScale;FirstHpBar.transform.localScale=scale;
		scale=SecondHpBar.transform.localScale;scale.x=SecondHpScale;SecondHpBar.transform.localScale=scale;
		scale=ThirdHpBar.transform.localScale;scale.x=FirstHpScale;ThirdHpBar.transform.localScale=scale;
		scale=FourthHpBar.transform.localScale;scale.x=SecondHpScale;FourthHpBar.transform.localScale=scale;//ui
		
		// Each area's counter is passed to its animator's a6 parameter before the threshold check
		// below resets it.
		area1animation.SetFloat("a6",area1);area2animation.SetFloat("a6",area2);area3animation.SetFloat("a6",area3);area4animation.SetFloat("a6",area4);
		area5animation.SetFloat("a6",area5);area6animation.SetFloat("a6",area6);area7animation.SetFloat("a6",area7);area8animation.SetFloat("a6",area8);
		
		
		// Example: with both scales at 1, area1 reaching 4 resets it to 0, moves FirstHpScale to
		// 1.05 and SecondHpScale to 0.95, and spawns lefthit at y 4.14. Areas 5 to 8 do the
		// reverse and spawn righthit. Each lane uses the same four heights.
		if(area1>3){area1=0;FirstHpScale+=.05f;SecondHpScale-=.05f;coby = Instantiate(lefthit, new Vector3(0,4.14f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area1<0){area1=0;}
		if(area2>3){area2=0;FirstHpScale+=.05f;SecondHpScale-=.05f;coby = Instantiate(lefthit, new Vector3(0,1.43f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area2<0){area2=0;}
		if(area3>3){area3=0;FirstHpScale+=.05f;SecondHpScale-=.05f;coby = Instantiate(lefthit, new Vector3(0,-1.37f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area3<0){area3=0;}
		if(area4>3){area4=0;FirstHpScale+=.05f;SecondHpScale-=.05f;coby = Instantiate(lefthit, new Vector3(0,-4.22f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area4<0){area4=0;}
		if(area5>3){area5=0;FirstHpScale-=.05f;SecondHpScale+=.05f;coby = Instantiate(righthit, new Vector3(0,4.14f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area5<0){area5=0;}
		if(area6>3){area6=0;FirstHpScale-=.05f;SecondHpScale+=.05f;coby = Instantiate(righthit, new Vector3(0,1.43f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area6<0){area6=0;}
		if(area7>3){area7=0;FirstHpScale-=.05f;SecondHpScale+=.05f;coby = Instantiate(righthit, new Vector3(0,-1.37f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area7<0){area7=0;}
		if(area8>3){area8=0;FirstHpScale-=.05f;SecondHpScale+=.05f;coby = Instantiate(righthit, new Vector3(0,-4.22f,0), new Quaternion(0,0,0,0)) as GameObject; }if(area8<0){area8=0;}
		// The negated comparisons also catch NaN, which becomes 2. Example: 2.03 becomes 2, and
		// -0.02 becomes 0.
		if(!(FirstHpScale<2)){FirstHpScale=2;}if(!(FirstHpScale>0)){FirstHpScale=0;}
		if(!(SecondHpScale<2)){SecondHpScale=2;}if(!(SecondHpScale>0)){SecondHpScale=0;}
		
		// A touch in its Began phase is skipped, so its marker follows only from the next frame.
		// The ray starts at the camera and uses the touch ray's direction for 1000 units. Every
		// screen hit overwrites the position, so the last such hit in the array wins.
		if(Input.touchCount>0 && Input.GetTouch(0).phase!=TouchPhase.Began){ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
		hits=Physics.RaycastAll(Camera.main.transform.position,ray.direction,1000);
			for(int i=0; i<hits.Length; i++){
			hit=hits[i];if(hit.collider.tag=="screen")
			ball.transform.position=hit.point;}}	
		
		if(Input.touchCount>1 && Input.GetTouch(1).phase!=TouchPhase.Began){ray1=Camera.main.ScreenPointToRay(Input.GetTouch(1).position);
		hits1=Physics.RaycastAll(Camera.main.transform.position,ray1.direction,1000);
			for(int i=0; i<hits1.Length; i++){
			SecondHit=hits1[i];if(SecondHit.collider.tag=="screen")
			ball1.transform.position=SecondHit.point;}}
			
		if(Input.touchCount>2 && Input.GetTouch(2).phase!=TouchPhase.Began){ray2=Camera.main.ScreenPointToRay(Input.GetTouch(2).position);
		hits2=Physics.RaycastAll(Camera.main.transform.position,ray2.direction,1000);
			for(int i=0; i<hits2.Length; i++){
			ThirdHit=hits2[i];if(ThirdHit.collider.tag=="screen")
			ball2.transform.position=ThirdHit.point;}}
			
		if(Input.touchCount>3 && Input.GetTouch(3).phase!=TouchPhase.Began){ray3=Camera.main.ScreenPointToRay(Input.GetTouch(3).position);
		hits3=Physics.RaycastAll(Camera.main.transform.position,ray3.direction,1000);
			for(int i=0; i<hits3.Length; i++){
			FourthHit=hits3[i];if(FourthHit.collider.tag=="screen")
			ball3.transform.position=FourthHit.point;}}
			
		// Once the battle has ended, the stop button's collider is turned off so it cannot be
		// pressed.
		if(end)stopbutton.collider.enabled=false;
		
		// The !paused test makes a press act once; stoptime then clears stoppress.
		if(!paused && stoppress){
            paused = true;
            stoptime();
            
            stopbutton.collider.enabled = false;
        }
	}
	
	/// <summary>
	/// Only before the battle ends: sending the app to the background pauses the battle, opens the
	/// menu and sets the ready animator's stop bool.
	/// </summary>
	public virtual void OnApplicationPause(bool pauseStatus) {
        if (!end) {
            if (pauseStatus) {
                paused = true;
                
                stoptime();
                
                stopbutton.collider.enabled = false;
				
				ready.SetBool("stop",true);
            }
        }
    }

    /// <summary>
    /// Same as the pause handler, but triggered when the app loses focus.
    /// </summary>
    public virtual void OnApplicationFocus(bool focusStatus) {
        if (!end)
        {
            if (!focusStatus)
            {
                paused = true;

                stoptime();
                
                stopbutton.collider.enabled = false;
				
				ready.SetBool("stop",true);
            }
        }
    }
	
	/// <summary>
	/// The menu only appears while paused is true and its own menu is not open, so callers must set
	/// paused before calling.
	/// </summary>
	public virtual void stoptime() {
        if (paused) {
            // The stored copy keeps repeated calls from creating a second menu.
            if (stopmenucopy == null) stopmenucopy = Instantiate(stopmenu, new Vector3(0, 0, 0), new Quaternion(0,0,0,0)) as GameObject;
			
			ready.SetBool("stop",true);
			
			// Clearing the flag keeps OnGUI from handling the same press again.
			stoppress=false;		
        }
    }
}
