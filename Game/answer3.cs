using UnityEngine;

public class answer3 : MonoBehaviour {

	public GUIText answer;
	public GameObject normal;
	public GameObject press;
	public GameObject chose;
	// Use this for initialization
	void Start () {
		answer.text="逃離Teana！";
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag=="ball")
		{
			if (Input.GetMouseButton(0))
			{
				press.renderer.enabled=true;
				normal.renderer.enabled=false;
			}
			if (Input.GetMouseButtonUp(0))
			{
				ep0talkfail.LineIndex=7;
				// ep0talkfail skips its release reset at index 7, so this flag survives the same
				// release and its case 7 shows its line.
				ep0talkfail.LineShown=true;
				chose.SetActive(false);
				
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (Input.GetMouseButton(0))
		{
			if (other.tag=="ball")
			{
				press.renderer.enabled=false;
				normal.renderer.enabled=true;
			}
		}
	}
}
