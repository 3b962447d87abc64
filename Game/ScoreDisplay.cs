/*
 * Spawns digit prefabs to draw two rows of numbers for each player, player one around x -2 to -1
 * and player two around x 2 to 3. The upper row at y 0.45 shows each player's count as tens and
 * ones, then a TenMarker, then a fixed 4 and 3 that read 43. The lower row at y -0.08 shows 43
 * minus the count in the same layout. Counts are read from PlayerOneBattle.GetCount and
 * Player2Controller.GetCount and split into the private digit fields, and later methods reuse
 * those fields, so creatgten and creatgone must run before creatmone. No method here calls another
 * or removes what it spawned, so the caller sets the order and repeated calls stack new copies;
 * winner and record spawn the win object and start an animation.
 */
using UnityEngine;

public class ScoreDisplay : MonoBehaviour
{

	/// <summary>
	/// Prefabs for the digits 0 to 9; a digit is drawn by spawning the prefab whose number equals
	/// its value.
	/// </summary>
	public GameObject Digit0 ; 
	public GameObject Digit1 ; 
	public GameObject Digit2 ; 
	public GameObject Digit3 ; 
	public GameObject Digit4 ; 
	public GameObject Digit5 ; 
	public GameObject Digit6 ; 
	public GameObject Digit7 ; 
	public GameObject Digit8 ; 
	public GameObject Digit9 ; 
	/// <summary>
	/// Spawned on each row between the count digits and the fixed 43, at x -1.5 and 2.5.
	/// </summary>
	public GameObject TenMarker ;
	/// <summary>
	/// Spawned at (0, -1.25) by winner for the side it picks.
	/// </summary>
	public GameObject Player1WinObject; 
	public GameObject Player2WinObject; 	
	/// <summary>
	/// p1gten and p1gone hold player one's count as tens and ones, and p1mten and p1mone hold the
	/// tens and ones of 43 minus that count; the p2 fields do the same for player two.
	/// </summary>
	private int p1gten ;	
	private int p1gone ;
	private int p2gten ;	
	private int p2gone ;
	private int p1mten ;	
	private int p1mone ;
	private int p2mten ;	
	private int p2mone ;
	/// <summary>
	/// Its x position picks the winner in winner: below 0 player two, above 0 player one.
	/// </summary>
	public GameObject lifeball ;	
	/// <summary>
	/// Must carry an Animator, since record sets its "record2" bool.
	/// </summary>
	public GameObject record2;		
	/// <summary>
	/// Holds only the most recently spawned object; each Instantiate call overwrites it.
	/// </summary>
	GameObject coby;	
	public virtual void Start () {
		
	}

	// Update is called once per frame
	public virtual void Update () {

	

	}
	
	/// <summary>
	/// Spawns the tens digit of each count on the upper row, at x -2 and x 2. For example, count 27
	/// gives 27 / 10 = 2, so Digit2 appears at (-2, 0.45). Only tens 0 to 5 have a branch, so a
	/// count of 60 or more spawns no tens digit.
	/// </summary>
	public virtual 	void creatgten() {
		p1gten=PlayerOneBattle.GetCount/10 ;
		p2gten=Player2Controller.GetCount/10 ;
		// Any tens value below 1, including a negative one from a negative count, becomes 0 and
		// shows Digit0.
		if (p1gten<1){p1gten=0;}
		if (p2gten<1){p2gten=0;}		
		if (p1gten==0){coby= Instantiate(Digit0, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}//p1数字
		if (p1gten==1){coby= Instantiate(Digit1, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gten==2){coby= Instantiate(Digit2, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gten==3){coby= Instantiate(Digit3, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gten==4){coby= Instantiate(Digit4, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gten==5){coby= Instantiate(Digit5, new Vector3((-2), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gten==0){coby= Instantiate(Digit0, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}//p2数字
		if (p2gten==1){coby= Instantiate(Digit1, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gten==2){coby= Instantiate(Digit2, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gten==3){coby= Instantiate(Digit3, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gten==4){coby= Instantiate(Digit4, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gten==5){coby= Instantiate(Digit5, new Vector3(2, 0.45f, 0), new Quaternion(0,0,0,0));}
		
		
	}
	
	
	/// <summary>
	/// Places the TenMarker on both upper rows, right of the ones digit at x -1.75 and 2.25 and
	/// left of the fixed 4 at x -1.25 and 2.75.
	/// </summary>
	public virtual 	void creatg10() {

		coby= Instantiate(TenMarker, new Vector3((-1.5f),0.45f, 0), new Quaternion(0,0,0,0));
		coby= Instantiate(TenMarker, new Vector3(2.5f, 0.45f, 0), new Quaternion(0,0,0,0));
		
	}
	
	/// <summary>
	/// Takes the ones digit by subtracting the tens that creatgten stored, so that method must run
	/// first; otherwise the whole count counts as ones and any count above 9 spawns nothing.
	/// Example: 27 - 2 * 10 = 7, which spawns Digit7 at (-1.75, 0.45).
	/// </summary>
	public virtual 	void creatgone() {
		p1gone=PlayerOneBattle.GetCount-p1gten*10 ;
		p2gone=Player2Controller.GetCount-p2gten*10 ;
		if (p1gone<1){p1gone=0;}
		if (p2gone<1){p2gone=0;}	
	
		if (p1gone==0){coby= Instantiate(Digit0, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}//p1数字
		if (p1gone==1){coby= Instantiate(Digit1, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==2){coby= Instantiate(Digit2, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==3){coby= Instantiate(Digit3, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==4){coby= Instantiate(Digit4, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==5){coby= Instantiate(Digit5, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==6){coby= Instantiate(Digit6, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==7){coby= Instantiate(Digit7, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==8){coby= Instantiate(Digit8, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p1gone==9){coby= Instantiate(Digit9, new Vector3((-1.75f), 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==0){coby= Instantiate(Digit0, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}//p2数字
		if (p2gone==1){coby= Instantiate(Digit1, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==2){coby= Instantiate(Digit2, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==3){coby= Instantiate(Digit3, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==4){coby= Instantiate(Digit4, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==5){coby= Instantiate(Digit5, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==6){coby= Instantiate(Digit6, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==7){coby= Instantiate(Digit7, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==8){coby= Instantiate(Digit8, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		if (p2gone==9){coby= Instantiate(Digit9, new Vector3(2.25f, 0.45f, 0), new Quaternion(0,0,0,0));}
		
		
	}
	
		/// <summary>
		/// Spawns a 4 on each upper row at x -1.25 and 2.75; with creatgallone's 3 one step to the
		/// right, the row ends in 43, the number the lower row subtracts from.
		/// </summary>
		public virtual 	void creatgallten() {

		coby= Instantiate(Digit4, new Vector3((-1.25f),0.45f, 0), new Quaternion(0,0,0,0));
		coby= Instantiate(Digit4, new Vector3(2.75f, 0.45f, 0), new Quaternion(0,0,0,0));
		
		
		
	}
	
	/// <summary>
	/// Spawns the 3 of that 43 at x -1 and x 3, the rightmost digit of each upper row.
	/// </summary>
	public virtual 	void creatgallone() {
		
		coby= Instantiate(Digit3, new Vector3((-1), 0.45f, 0), new Quaternion(0,0,0,0));
		coby= Instantiate(Digit3, new Vector3(3, 0.45f, 0), new Quaternion(0,0,0,0));
		
		
		
	}	
	
	
	
	
	
	

/// <summary>
/// Remaining tens, the tens of 43 minus the count, e.g. count 27 leaves 16, so 1. A count over 43
/// floors to 0.
/// </summary>
public virtual 	void creatmten() {
		p1mten=(43-PlayerOneBattle.GetCount)/10 ;
		p2mten=(43-Player2Controller.GetCount)/10 ;

// For a count of 0 or more the tens are at most 43 / 10 = 4, so the Digit5 branch is reached only
// for a negative count.
if (p1mten<1){p1mten=0;}
if (p2mten<1){p2mten=0;}	
if (p1mten==0){coby= Instantiate(Digit0, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}//p1数字
if (p1mten==1){coby= Instantiate(Digit1, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p1mten==2){coby= Instantiate(Digit2, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p1mten==3){coby= Instantiate(Digit3, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p1mten==4){coby= Instantiate(Digit4, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p1mten==5){coby= Instantiate(Digit5, new Vector3((-2), (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p2mten==0){coby= Instantiate(Digit0, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}//p2数字
if (p2mten==1){coby= Instantiate(Digit1, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p2mten==2){coby= Instantiate(Digit2, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p2mten==3){coby= Instantiate(Digit3, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p2mten==4){coby= Instantiate(Digit4, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}
if (p2mten==5){coby= Instantiate(Digit5, new Vector3(2, (-0.08f), 0), new Quaternion(0,0,0,0));}


	}
	
	
	/// <summary>
	/// Same TenMarker placement as creatg10, but on the lower row at y -0.08.
	/// </summary>
	public virtual 	void creatm10() {

		coby= Instantiate(TenMarker, new Vector3((-1.5f), (-0.08f), 0), new Quaternion(0,0,0,0));
		coby= Instantiate(TenMarker, new Vector3(2.5f, (-0.08f), 0), new Quaternion(0,0,0,0));
		
	}

	
	/// <summary>
	/// Remaining ones so both rows add up to 43. Example: count 27 gives 43 - (1 + 2) * 10 - 7 = 6,
	/// so the lower row reads 1 and 6, i.e. 16 = 43 - 27. Depends on creatgten, creatgone and
	/// creatmten having run, in that order.
	/// </summary>
	public virtual 	void creatmone() {
p1mone=43-(p1mten+p1gten)*10-p1gone ;
p2mone=43-(p2mten+p2gten)*10-p2gone ;

				// A negative result, from a count over 43, is shown as 0.
				if (p1mone<1){p1mone=0;}
				if (p2mone<1){p2mone=0;}
		// For counts from 0 to 43 the ones here stay within 0 to 9, because tens times ten plus
		// ones equals 43 minus the count; for example, count 5 gives 43 - (3 + 0) * 10 - 5 = 8, so
		// the row reads 38.
		if (p1mone==0){coby= Instantiate(Digit0, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}//p1数字
		if (p1mone==1){coby= Instantiate(Digit1, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==2){coby= Instantiate(Digit2, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==3){coby= Instantiate(Digit3, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==4){coby= Instantiate(Digit4, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==5){coby= Instantiate(Digit5, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==6){coby= Instantiate(Digit6, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==7){coby= Instantiate(Digit7, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==8){coby= Instantiate(Digit8, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p1mone==9){coby= Instantiate(Digit9, new Vector3((-1.75f), (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==0){coby= Instantiate(Digit0, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}//p2数字
		if (p2mone==1){coby= Instantiate(Digit1, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==2){coby= Instantiate(Digit2, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==3){coby= Instantiate(Digit3, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==4){coby= Instantiate(Digit4, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==5){coby= Instantiate(Digit5, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==6){coby= Instantiate(Digit6, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==7){coby= Instantiate(Digit7, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==8){coby= Instantiate(Digit8, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		if (p2mone==9){coby= Instantiate(Digit9, new Vector3(2.25f, (-0.08f), 0), new Quaternion(0,0,0,0));}
		
		
	}
		/// <summary>
		/// Lower-row copy of creatgallten: a 4 at x -1.25 and 2.75, y -0.08.
		/// </summary>
		public virtual 	void creatmallten() {

		coby= Instantiate(Digit4, new Vector3((-1.25f), (-0.08f), 0), new Quaternion(0,0,0,0));
		coby= Instantiate(Digit4, new Vector3(2.75f, (-0.08f), 0), new Quaternion(0,0,0,0));
		
		
		
	}
	
	/// <summary>
	/// Lower-row copy of creatgallone: a 3 at x -1 and 3, y -0.08.
	/// </summary>
	public virtual 	void creatmallone() {
		
		coby= Instantiate(Digit3, new Vector3((-1), (-0.08f), 0), new Quaternion(0,0,0,0));
		coby= Instantiate(Digit3, new Vector3(3, (-0.08f), 0), new Quaternion(0,0,0,0));
		
		
		
	}	
	
	/// <summary>
	/// Spawns Player2WinObject when lifeball is left of x 0 and Player1WinObject when it is right
	/// of it, both at (0, -1.25). At exactly x 0 nothing is spawned, and each call spawns another
	/// copy.
	/// </summary>
	public virtual 	void winner() {
		if (lifeball.transform.position.x<0) {coby= Instantiate(Player2WinObject, new Vector3(0, (-1.25f), 0), new Quaternion(0,0,0,0));}
		if (lifeball.transform.position.x>0) {coby= Instantiate(Player1WinObject, new Vector3(0, (-1.25f), 0), new Quaternion(0,0,0,0));}
		
		
		
	}	
	
	
	/// <summary>
	/// Sets the Animator bool named "record2" to true on the record2 object; that object needs an
	/// Animator component for this call to work.
	/// </summary>
	public virtual 	void record() {

record2.GetComponent<Animator>().SetBool("record2",true);
		
		
		
	}	
	
	
	
}
