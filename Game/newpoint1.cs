using UnityEngine;

[System.Serializable]
public class newpoint1 : MonoBehaviour{
	//점수 게임오브젝트들

	public GameObject ring;
	public GameObject miss;
	public GameObject bad;
	public GameObject good;
	public GameObject prefect;

	private GameObject coby;//게임오브젝트 점수판 객체 담을그릇
	private float nt;
	private float ht;
	private float mytimescale;//자기객체안의 타임스케일

	public virtual void Start () {
		ht = nt = 0;
		mytimescale=1;
	}

	// Update is called once per frame
	public virtual void Update () {
		// nt counts this object's own scaled seconds since Start.
		nt += mytimescale*Time.deltaTime;
	}
	public virtual void OnTriggerStay( Collider other ){
		if(other.GetComponent<Collider>().tag=="ball"){
			// Freezing the local time scale stops nt, so ht keeps the entry time on every later
			// frame the ball stays here.
			mytimescale=0;//여기로 들어올경우 객체의 타임스케일이0
			ht = nt;
			// Windows are symmetric around 1.0 seconds: perfect 0.9–1.1, good 0.7–0.9 or 1.1–1.3,
			// bad 0.5–0.7 or 1.3–1.5, anything else is a miss. For example, ht = 1.25 grades as
			// good.
			if(ht<0.5f || ht>1.5f){//미스의 경우
				((Animator)ring.GetComponent(typeof(Animator))).SetBool("miss",true);
			}
			if((0.5f<ht&&ht<0.7f) || (1.3f<ht&&ht<1.5f)){//배드의 경우
				((Animator)ring.GetComponent(typeof(Animator))).SetBool("press",true);
				ring.GetComponent<Collider>().enabled = false;//배드의 경우 콜라이더를 해제한다.
				ep0main.area1++;
				// A bad resets the combo, while good and perfect extend it.
				combo.eg=0;
				ep0main.bad++;
				coby = (GameObject)Instantiate(bad, new Vector3(7.5f,-1.7f,0), new Quaternion(0,0,0,0));//각판정별 이펙트를 생성한다.

			}
			if((0.7f<ht&&ht<0.9f) || (1.1f<ht&&ht<1.3f)){//굿판넘
				((Animator)ring.GetComponent(typeof(Animator))).SetBool("press",true);				 //굿인경우 콜라이더를 해제한다.
				ring.GetComponent<Collider>().enabled = false;
				ep0main.area1++;
				combo.eg++;
				ep0main.good++;
				coby = (GameObject)Instantiate(good, new Vector3(7.5f,-1.7f,0), new Quaternion(0,0,0,0));
			}
			if((0.9f<ht&&ht<1.1f)){//퍼펙트
				((Animator)ring.GetComponent(typeof(Animator))).SetBool("press",true);
				ring.GetComponent<Collider>().enabled = false;
				ep0main.area1++;
				combo.eg++;
				ep0main.prefect++;
				coby = (GameObject)Instantiate(prefect, new Vector3(7.5f,-1.7f,0), new Quaternion(0,0,0,0));
			}
		}
	}
	public virtual void pmiss(){
			// A miss lowers area1, whereas every graded hit raises it.
			ep0main.area1--;//점수 마이너스해줌
			combo.eg=0;//미스라서 콤보도 제거 
			ep0main.miss++;//점수 추가
			coby = (GameObject)Instantiate(miss, new Vector3(7.5f,-1.7f,0), new Quaternion(0,0,0,0));
	}
	
	public virtual void destroy(){//파괴함수
			Destroy(ring);
	}
}
