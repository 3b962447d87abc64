/*
 * Runs a one-player pick among the roles ti, jo and te from Update. Each held click raycasts under
 * the mouse and moves the ball pointer onto the screen surface. On the press frame it acts on the
 * tag of the nearest hit: a role tag chooses that role, backrole puts all back, and any chose-role
 * tag loads album. The private tic, joc and tec states (0 untouched, 1 chosen, 2 put back) then
 * drive sprites, colliders and card animators, and Escape with back at 1 loads mode.
 */
using UnityEngine;

[System.Serializable]
public class rolesolo : MonoBehaviour// が継承しているオブジェクトクラス
{
	public GameObject ball;//お手玉（レイのぽいんたー）
	private RaycastHit[] hits;// レイキャストの宣言
	public RaycastHit hit;// レイの情報をレイの情報を格納するための変数
	private Ray ray;//レイピックカメらから画面へ
	private float check;// ボタンをクリックしたかどうか判定する変数
	private float tic = 0;
	private float tec = 0;
	private float joc = 0;
	private float back = 0;
	public GameObject roleti1;
	public GameObject roleti2;
	public GameObject rolejo1;
	public GameObject rolejo2;
	public GameObject rolete1;
	public GameObject rolete2;
	public GameObject ticard;
	public GameObject tecard;
	public GameObject jocard;

	
	/// <summary>
	/// back starts at 1, so an Escape before any pick leaves for mode at once. tec keeps its field
	/// value 0, which the Escape block treats as not yet put back.
	/// </summary>
	public void Start() {
		roleti1.renderer.enabled = true;
		roleti2.renderer.enabled = false;
		rolejo1.renderer.enabled = true;
		rolejo2.renderer.enabled = false;

					tic=0;
					joc=0;
					back=1;
	}
	
	public void Update() {
		// While the button is held the pointer keeps following the mouse. An empty raycast returns
		// from Update, which skips the Escape and redraw logic for that frame.
		if(Input.GetMouseButton(0)){//クリックしたとき
            //------------------------------------------------------------------  
            //レイの発射をします。  
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);  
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



		   	if(hit.collider.tag=="roleti" && Input.GetMouseButtonDown(0))
		   	{
				// Choosing one role sets the other two to 2, so at most one card is up. back 0
				// makes the next Escape a release rather than an exit.
				tic=1;
				joc=2;
				tec=2;
				back=0;
			}
		   	if(hit.collider.tag=="rolejo" && Input.GetMouseButtonDown(0))
		   	{
		   		joc=1;
				tic=2;
				tec=2;
				back=0;
			}
		   	if(hit.collider.tag=="rolete" && Input.GetMouseButtonDown(0))
		   	{
		   		tec=1;
				joc=2;
				tic=2;
				back=0;
			}
		   	if(hit.collider.tag=="backrole" && Input.GetMouseButtonDown(0))
		   	{
				tic=2;
				tec=2;
				joc=2;
				rolejo1.collider.enabled = true;
				roleti1.collider.enabled = true;
				rolete1.collider.enabled = true;
				back=1;
			}


			// All three chose-role tags load the same album scene.
			if(hit.collider.tag=="choserolejo" && Input.GetMouseButtonDown(0))
		   	{
				Application.LoadLevel("album");
			}
			

			if(hit.collider.tag=="choseroleti" && Input.GetMouseButtonDown(0))
		   	{
		   		Application.LoadLevel("album");
			}

			if(hit.collider.tag=="choserolete" && Input.GetMouseButtonDown(0))
		   	{
		   		Application.LoadLevel("album");
			}
		}


		// Escape first puts every role back and reopens the colliders. If back is already 1, the
		// load at the end runs in the same frame; otherwise the key release sets back to 1 and a
		// second press leaves.
		if((tic != 2 || joc != 2 || tec != 2) && Input.GetKeyDown(KeyCode.Escape)){
			tic=2;
			tec=2;
			joc=2;
						
			rolejo1.collider.enabled = true;
			roleti1.collider.enabled = true;
			rolete1.collider.enabled = true;
		}

		if(tic==2 && joc==2 && tec==2 && Input.GetKeyUp(KeyCode.Escape)){
			back=1;
		}

		// In the redraw pass, state 1 shows the second sprite, raises the card's chose bool and
		// closes all role colliders until backrole or Escape reopens them. State 2 restores the
		// first sprite and clears the bool.
		if(tic == 1){

			ticard.GetComponent<Animator>().SetBool("tichose", true);
			roleti1.renderer.enabled = false;
			roleti2.renderer.enabled = true;

			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;
		}
		if(tic == 2){

			ticard.GetComponent<Animator>().SetBool("tichose", false);
			roleti1.renderer.enabled = true;
			roleti2.renderer.enabled = false;
		}
		if(joc == 1){
			jocard.GetComponent<Animator>().SetBool("jchose", true);

			rolejo1.renderer.enabled = false;
			rolejo2.renderer.enabled = true;
		
			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;
		}
		if(joc == 2){

			jocard.GetComponent<Animator>().SetBool("jchose", false);

			rolejo1.renderer.enabled = true;
			rolejo2.renderer.enabled = false;
		}
		if(tec == 1){

			tecard.GetComponent<Animator>().SetBool("techose", true);
			rolete1.renderer.enabled = false;
			rolete2.renderer.enabled = true;
			roleti1.collider.enabled = false;
			rolejo1.collider.enabled = false;
			rolete1.collider.enabled = false;

		}
		if(tec == 2){
			tecard.GetComponent<Animator>().SetBool("techose", false);
			rolete1.renderer.enabled = true;
			rolete2.renderer.enabled = false;

			
		}
		if(back==1 && Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("mode");
			
		}
	}
}
