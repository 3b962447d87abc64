/*
 * Runs a pick among three roles, ti, jo and te, where PlayerOneBattle.SelectedMode 1, 2 or 3 takes
 * jo, ti or te out of play in Start. Each OnGUI call with the button held casts a ray under the
 * mouse, puts the ball pointer on the screen surface and turns a press on a role tag into the
 * static choice states. Every call then redraws sprites, colliders and card animators from those
 * states. ticard.backti and tecard.backte write the same statics, and Escape with back at 1 loads
 * rolebattle.
 */
using UnityEngine;

[System.Serializable]
public class rolep2main : MonoBehaviour// が継承しているオブジェクトクラス
{
	public GameObject ball;//お手玉（レイのぽいんたー）
	private RaycastHit[] hits;// レイキャストの宣言
	public RaycastHit hit;// レイの情報をレイの情報を格納するための変数
	private Ray ray;//レイピックカメらから画面へ
	private float check;// ボタンをクリックしたかどうか判定する変数
	/// <summary>
	/// Card state for ti, te and jo: 0 untouched, 1 chosen with its card raised, 2 put back. They
	/// are static, so ticard and tecard can reset them, and the values last across reloads of this
	/// scene.
	/// </summary>
	[System.NonSerialized]
	public static float TicChoice = 0;
	[System.NonSerialized]
	public static float TecChoice = 0;
	[System.NonSerialized]
	public static float JocChoice = 0;
	/// <summary>
	/// At 1 the next Escape press leaves for rolebattle. Each role pick sets it to 0. backrole, an
	/// Escape release with all states at 2, or backti/backte set it back to 1.
	/// </summary>
	[System.NonSerialized]
	public static float back = 0;
	public GameObject roleti1;
	public GameObject roleti2;
	public GameObject rolejo1;
	public GameObject rolejo2;
	public GameObject rolete1;
	public GameObject rolete2;
	public GameObject ticard;
	public GameObject tecard;
	public GameObject jocard;
	public void Start(){

		// The taken pair is hidden by alpha 0 on its materials rather than by turning renderers
		// off. The redraw in OnGUI switches renderers on for any role in state 2, and an Escape
		// puts every role into state 2.
		if(PlayerOneBattle.SelectedMode == 1){
			float jo1Alpha = 0;
			Color jo1Color = rolejo1.renderer.material.color;
			jo1Color.a = jo1Alpha;
			rolejo1.renderer.material.color = jo1Color;
			float jo2Alpha = 0;
			Color jo2Color = rolejo2.renderer.material.color;
			jo2Color.a = jo2Alpha;
			rolejo2.renderer.material.color = jo2Color;
			rolejo1.collider.isTrigger = false;
		}
		if(PlayerOneBattle.SelectedMode == 2){
			float ti1Alpha = 0;
			Color ti1Color = roleti1.renderer.material.color;
			ti1Color.a = ti1Alpha;
			roleti1.renderer.material.color = ti1Color;
			float ti2Alpha = 0;
			Color ti2Color = roleti2.renderer.material.color;
			ti2Color.a = ti2Alpha;
			roleti2.renderer.material.color = ti2Color;
			roleti1.collider.isTrigger = false;
		}
		if(PlayerOneBattle.SelectedMode == 3){
			float te1Alpha = 0;
			Color te1Color = rolete1.renderer.material.color;
			te1Color.a = te1Alpha;
			rolete1.renderer.material.color = te1Color;
			float te2Alpha = 0;
			Color te2Color = rolete2.renderer.material.color;
			te2Color.a = te2Alpha;
			rolete2.renderer.material.color = te2Color;
			rolete1.collider.isTrigger = false;
		}
	}
	
	public void Update(){

	}

	public void OnGUI()
	{
		// The held-button test keeps the pointer tracking the mouse, and the role checks add
		// GetMouseButtonDown so a choice fires only on the press frame. Returning on an empty
		// raycast also skips the Escape and redraw blocks below for that call.
		if(Input.GetMouseButton(0)){//クリックしたとき
            //------------------------------------------------------------------  
            //レイの発射をします。  
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);  
            // RaycastAll gives no ordering, and the card checks below read only the last hit
            // stored in the loop.
            hits = Physics.RaycastAll(Camera.main.transform.position,ray.direction,1000);  
            // Nothing under the pointer leaves nothing to act on; otherwise the nearest hit goes last,
            // where the loop leaves it for the checks below.
            if (hits.Length == 0) return;
            System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
            for(int i = 0;i < hits.Length;i++)  
            {  
                hit = hits[i];  
                if(hit.collider.tag=="screen")
                {  
                    ball.transform.position = hit.point;//レイがあたったオブジェクトの座標をオブジェクトのパーティクル（お手玉）に代入
                }  
            } 
            //------------------------------------------------------------------ 



            if(PlayerOneBattle.SelectedMode == 1){
		   		// Mode 1 leaves ti and te clickable. Picking one sets it to 1 and the other to 2,
		   		// so only one card is up, and back 0 makes the next Escape release the pick
		   		// instead of leaving. Modes 2 and 3 repeat this for their own two roles.
		   		if(hit.collider.tag=="roleti" && Input.GetMouseButtonDown(0))
		   		{
		   			TicChoice=1;
		   			TecChoice=2;
		   			back=0;
		   		}
		   		if(hit.collider.tag=="rolete" && Input.GetMouseButtonDown(0))
		   		{
		   			TecChoice=1;
		   			TicChoice=2;
		   			back=0;
		   		}
		   		// backrole runs the back animation only for a card in state 1, then reopens the
		   		// remaining roles' colliders that the state-1 redraw closed.
		   		if(hit.collider.tag=="backrole" && Input.GetMouseButtonDown(0))
		   		{
		   			if(TicChoice==1){
		   				ticard.GetComponent<Animator>().SetBool("tichose", false);
		   				ticard.GetComponent<Animator>().SetBool("tiback", true);
		   				TicChoice=2;
		   			}
		   			if(TecChoice==1){
		   				tecard.GetComponent<Animator>().SetBool("techose", false);
		   				tecard.GetComponent<Animator>().SetBool("teback", true);
		   				TecChoice=2;
		   			}
					roleti1.collider.enabled = true;
					rolete1.collider.enabled = true;
					back = 1;
				}
			}

			if(PlayerOneBattle.SelectedMode == 2){
				if(hit.collider.tag=="rolejo" && Input.GetMouseButtonDown(0))
		   		{
		   			JocChoice=1;
					TecChoice=2;
					back=0;
				}
		   		if(hit.collider.tag=="rolete" && Input.GetMouseButtonDown(0))
		   		{
		   			TecChoice=1;
		   			JocChoice=2;
				
		   			back=0;
		   		}
		   		if(hit.collider.tag=="backrole" && Input.GetMouseButtonDown(0))
		   		{
		   			if(JocChoice==1){
		   				jocard.GetComponent<Animator>().SetBool("jchose", false);
		   				jocard.GetComponent<Animator>().SetBool("jback", true);
		   				JocChoice=2;
		   			}
		   			if(TecChoice==1){
		   				tecard.GetComponent<Animator>().SetBool("techose", false);
		   				tecard.GetComponent<Animator>().SetBool("teback", true);
		   				TecChoice=2;
		   			}
					rolejo1.collider.enabled = true;
					rolete1.collider.enabled = true;
					back = 1;
				}
		   	}

		   	if(PlayerOneBattle.SelectedMode == 3){
		   		if(hit.collider.tag=="roleti" && Input.GetMouseButtonDown(0))
		   		{
		   			TicChoice=1;
		   			JocChoice=2;
				
		   			back=0;
		   		}
		   		if(hit.collider.tag=="rolejo" && Input.GetMouseButtonDown(0))
		   		{
		   			JocChoice=1;
		   			TicChoice=2;
				
		   			back=0;
		   		}
		   		if(hit.collider.tag=="backrole" && Input.GetMouseButtonDown(0))
		   		{
		   			if(JocChoice==1){
		   				jocard.GetComponent<Animator>().SetBool("jchose", false);
		   				jocard.GetComponent<Animator>().SetBool("jback", true);
		   				JocChoice=2;
		   			}
		   			if(TicChoice==1){
		   				ticard.GetComponent<Animator>().SetBool("tichose", false);
		   				ticard.GetComponent<Animator>().SetBool("tiback", true);
		   				TicChoice=2;
		   			}
					rolejo1.collider.enabled = true;
					roleti1.collider.enabled = true;
					back = 1;
				}
		   	}
		} 
		// Escape puts back any card not in state 2, including cards still at 0. In mode 1 that
		// means jo, which has no active pair here.
		if(TicChoice != 2 && Input.GetKeyDown(KeyCode.Escape)){
			rolejo1.collider.enabled = true;
			roleti1.collider.enabled = true;
			rolete1.collider.enabled = true;
			ticard.GetComponent<Animator>().SetBool("tichose", false);
			TicChoice = 2;
		}

		if(JocChoice != 2 && Input.GetKeyDown(KeyCode.Escape)){
			rolejo1.collider.enabled = true;
			roleti1.collider.enabled = true;
			rolete1.collider.enabled = true;
			jocard.GetComponent<Animator>().SetBool("jchose", false);
			JocChoice = 2;
		}

		if(TecChoice != 2 && Input.GetKeyDown(KeyCode.Escape)){
			rolejo1.collider.enabled = true;
			roleti1.collider.enabled = true;
			rolete1.collider.enabled = true;
			tecard.GetComponent<Animator>().SetBool("techose", false);
			TecChoice = 2;
		}

		// Starting from all states at 0 and back at 0, the first Escape press sets each state to 2
		// but loads nothing, since back is 0. The release reaches this line and sets back to 1,
		// and a second press then loads rolebattle at the end.
		if(TicChoice==2 && JocChoice==2 && TecChoice==2 && Input.GetKeyUp(KeyCode.Escape)){
			back=1;
		}

		// In the redraw pass, state 1 swaps in the role's second sprite, raises the card's chose
		// bool and closes all three role colliders so no other role can be picked. State 2
		// restores the first sprite and clears the bool, and state 0 changes nothing here.
		if(TicChoice == 1){
			roleti1.renderer.enabled = false;
			roleti2.renderer.enabled = true;
			ticard.GetComponent<Animator>().SetBool("tichose", true);

			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;
		}

		if(TicChoice == 2){

			ticard.GetComponent<Animator>().SetBool("tichose", false);
			roleti1.renderer.enabled = true;
			roleti2.renderer.enabled = false;
		}
		if(JocChoice == 1){
			jocard.GetComponent<Animator>().SetBool("jchose", true);

			rolejo1.renderer.enabled = false;
			rolejo2.renderer.enabled = true;
		
			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;
		}
		if(JocChoice == 2){

			jocard.GetComponent<Animator>().SetBool("jchose", false);

			rolejo1.renderer.enabled = true;
			rolejo2.renderer.enabled = false;
		}
		if(TecChoice == 1){

			tecard.GetComponent<Animator>().SetBool("techose", true);
			rolete1.renderer.enabled = false;
			rolete2.renderer.enabled = true;
			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;

		}
		if(TecChoice == 2){
			tecard.GetComponent<Animator>().SetBool("techose", false);
			rolete1.renderer.enabled = true;
			rolete2.renderer.enabled = false;
		}
		if(back==1 && Input.GetKeyDown(KeyCode.Escape)){
			// SelectedMode 0 matches no branch in Start, so a later visit hides no role until the
			// mode is set again.
			Application.LoadLevel("rolebattle");
			PlayerOneBattle.SelectedMode =0;
			
		}
	}

}
