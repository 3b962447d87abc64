/*
 * Manages the te card shown at one fixed spot, keeping the current instance in coby so each new
 * card destroys the one before. With the button held, OnGUI raycasts under the mouse. On the press
 * frame it spawns the chosen card for a choserolete or choserolete2 hit, setting
 * PlayerOneBattle.SelectedMode or Player2Controller.effectChoice to 3. The public methods draw a
 * random normal card, swap in the back card, clear the animator, and in backte return role states
 * to rolep2main or rolemain1.
 */
using UnityEngine;

[System.Serializable]
public class tecard : MonoBehaviour {

	public GameObject roleti1;
	public GameObject rolejo1;
	public GameObject rolete1;

	public GameObject tenormal1;
	public GameObject tenormal2;

	public GameObject teback;
	public GameObject techose;
	public GameObject TeAnimatorObject;

	private GameObject coby;

	public int tenormal = 0;
	public GameObject ball;//お手玉（レイのぽいんたー）
	private RaycastHit[] hits;// レイキャストの宣言
	public RaycastHit hit;// レイの情報をレイの情報を格納するための変数
	private Ray ray;//レイピックカメらから画面へ
	private float check = 0;// ボタンをクリックしたかどうか判定する変数
	
	public void Start () {

	}
	
	public void Update () {

		

	}

	public void reset(){
		TeAnimatorObject.GetComponent<Animator>().SetBool("techose",false);
		TeAnimatorObject.GetComponent<Animator>().SetBool("teback",false);
		tenormal=0;
		Destroy(coby);
	}

	public void tenormalRandom(){
		// Integer Random.Range excludes its upper bound, so tenormal is 1, 2 or 3. chosete then
		// spawns tenormal1 for 1 or 3 and tenormal2 for 2, which makes tenormal1 twice as likely.
		tenormal=Random.Range(1,4);
	}

	public void chosete(){
		
			// Nothing spawns while tenormal is 0, as it is after reset or backte.
			if(tenormal==1 || tenormal==3)
				coby=(GameObject)Instantiate(tenormal1, new Vector3(-3.2f, 0.95f, 2.2f), new Quaternion(0,0,0,0));				
			if(tenormal==2 || tenormal==4)
				coby=(GameObject)Instantiate(tenormal2, new Vector3(-3.2f, 0.95f, 2.2f), new Quaternion(0,0,0,0));
	}

	public void ShowBackCard(){
		Destroy(coby);
		coby=(GameObject)Instantiate(teback, new Vector3(-3.2f, 0.95f, 2.2f), new Quaternion(0,0,0,0));
	}
	



	public void backte(){

		// Modes 1 to 3 write rolep2main's statics: states go to 2 and back to 1, so its next OnGUI
		// draws those roles unchosen and a later Escape can leave. Any other mode writes
		// rolemain1's states, reopens all three role colliders and removes the spawned card.
		if(PlayerOneBattle.SelectedMode == 1 || PlayerOneBattle.SelectedMode == 2 || PlayerOneBattle.SelectedMode == 3){

			if(PlayerOneBattle.SelectedMode == 2){
				rolep2main.TecChoice = 2;
				rolep2main.TecChoice = 2;
				rolep2main.back = 1;
				rolete1.collider.enabled = true;
				rolete1.collider.enabled = true;
				tenormal=0;
			}
			if(PlayerOneBattle.SelectedMode == 3){
				rolep2main.TecChoice = 2;
				rolep2main.TicChoice = 2;
				rolep2main.back = 1;
				rolete1.collider.enabled = true;
				roleti1.collider.enabled = true;
				tenormal=0;
			}

		}else{
			rolemain1.TeCardState = 2;
			rolemain1.TiCardState = 2;
			rolemain1.TeCardState = 2;
			rolemain1.back = 1;


			rolete1.collider.enabled = true;
			roleti1.collider.enabled = true;
			rolejo1.collider.enabled = true;
			tenormal=0;
			Destroy(coby);
		}
	}
	
	public void OnGUI()
	{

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




			if(hit.collider.tag=="choserolete" && Input.GetMouseButtonDown(0))
		   	{
		   		// Destroy takes effect at frame end, while OnGUI may run several times in one
		   		// frame with GetMouseButtonDown still true. Each pass replaces coby, and only the
		   		// last instance survives.
		   		Destroy(coby);
		   		coby=(GameObject)Instantiate(techose, new Vector3(-3.2f, 0.95f, 2.2f), new Quaternion(0,0,0,0));
		   		PlayerOneBattle.SelectedMode=3;
			}

			if(hit.collider.tag=="choserolete2" && Input.GetMouseButtonDown(0))
		   	{
		   		Destroy(coby);
		   		coby=(GameObject)Instantiate(techose, new Vector3(-3.2f, 0.95f, 2.2f), new Quaternion(0,0,0,0));
		   		Player2Controller.effectChoice=3;
			}
		}
	}
}
