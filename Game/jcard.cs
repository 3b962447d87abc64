using UnityEngine;

/// <summary>
/// Holds the shown face of the middle role card; coby is the one spawned face object, destroyed
/// before each replacement so only one exists.
/// </summary>
public class jcard : MonoBehaviour
{
	public GameObject roleti1,
	rolejo1,
	rolete1,
	jonormal1,
	jonormal2,
	joback, jochose, jocard;
	private GameObject coby;
	
	public int jonormal;
	
	public GameObject ball;
	private RaycastHit[] hits;
	public RaycastHit hit;
	private Ray ray;
	private float check;


	public void Start()
	{
		
	}

	public void Update()
	{


	}
	public void reset()
	{
		jocard.GetComponent<Animator>().SetBool("jchose",false);
		jocard.GetComponent<Animator>().SetBool("jback",false);
		jonormal=0;
		Destroy(coby);
	}
	public void jonormalRandom()
	{
		// Random.Range with ints excludes the upper bound, so this yields 1, 2 or 3; the value 4
		// tested in chosejo never comes from here.
		jonormal=Random.Range(1,4);

	}

	public void chosejo()
	{


		// Values 1 and 3 both show the first normal face, 2 shows the second; 0 spawns nothing.
		if(jonormal==1 ||jonormal==3)
		{
			coby=Instantiate(jonormal1,new Vector3(-3.2f,1.1f,2.2f),new Quaternion(0,0,0,0)) as GameObject;
			
		}
		if(jonormal==2 ||jonormal==4)
		{
			coby=Instantiate(jonormal2,new Vector3(-3.2f,1.1f,2.2f),new Quaternion(0,0,0,0)) as GameObject;
			
		}
		
		
		
	}
	public void back()
	{
		Destroy(coby);
		coby=Instantiate(joback,new Vector3(-3.2f,1.1f,2.2f),new Quaternion(0,0,0,0)) as GameObject;	
	}
	public void backjo()
	{
		// In modes 2 and 3 the face object is left in place and only rolep2main is told to go
		// back; every other mode, 1 included (jo is player one's own pick), resets rolemain1 and
		// destroys the face.
		if(PlayerOneBattle.SelectedMode==2 ||PlayerOneBattle.SelectedMode==3)
		{
			if(PlayerOneBattle.SelectedMode==2)
			{
				rolep2main.JocChoice=2;
				rolep2main.TecChoice=2;
				rolep2main.back=1;
				rolejo1.collider.enabled=true;
				rolete1.collider.enabled=true;				
				jonormal=0;
			}
			if(PlayerOneBattle.SelectedMode==3)
			{
				rolep2main.JocChoice=2;
				rolep2main.TicChoice=2;
				rolep2main.back=1;
				rolejo1.collider.enabled=true;
				roleti1.collider.enabled=true;				
				jonormal=0;
			}
		}
		else
		{
			rolemain1.JoCardState=2;
			rolemain1.TiCardState=2;
			rolemain1.TeCardState=2;
			rolemain1.back=1;
			rolejo1.collider.enabled=true;
			roleti1.collider.enabled=true;
			rolete1.collider.enabled=true;
			jonormal=0;	
			Destroy(coby);
		}
	}
	
	public void OnGUI()
	{
		if(Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hits= Physics.RaycastAll (Camera.main.transform.position, ray.direction, 1000);
			// Nothing under the pointer leaves nothing to act on; otherwise the nearest hit goes last,
			// where the loop leaves it for the checks below.
			if (hits.Length == 0) return;
			System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));

			// The last hit in the array stays in hit after the loop, so the tag checks below test
			// that one collider, the nearest.
			for(int i=0;i<hits.Length;i++)
			{
				hit = hits[i];			
				if(hit.collider.tag=="screen")
					ball.transform.position=hit.point;
			}
			if(hit.collider.tag=="choserolejo")
			{
				// GetMouseButtonDown is true only on the press frame, so holding the button does
				// not respawn the face every frame.
				if(Input.GetMouseButtonDown(0))
				{
					Destroy(coby);
					coby=Instantiate(jochose,new Vector3(-3.2f,1.1f,2.2f),new Quaternion(0,0,0,0)) as GameObject;						
					PlayerOneBattle.SelectedMode=1;
				}
			}
			if(hit.collider.tag=="choserolejo2")
			{
				if(Input.GetMouseButtonDown(0))
				{
					Destroy(coby);
					coby=Instantiate(jochose,new Vector3(-3.2f,1.1f,2.2f),new Quaternion(0,0,0,0)) as GameObject;						
					Player2Controller.effectChoice=1;
				}
			}
		}
	}
}
