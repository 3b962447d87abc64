/*
 * Runs player one's role-pick screen with its card states in public static fields, which
 * RoleSlotController.reset also writes. While the left button is down, the nearest ray hit picks a
 * card, plays back1 on all three animation objects for backrole, or plays chose1 on one of them
 * and stores the role in PlayerOneBattle.SelectedMode. The rest of Update, skipped when a press
 * hits nothing, drives the animators, renderers and slot colliders from the states. Escape plays
 * back1 for the cards or, with back at 1, loads the mode scene.
 */
using UnityEngine;

public class rolemain : MonoBehaviour {

    public GameObject ball;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
    private float check;
    /// <summary>
    /// These are static, so one set of values is shared by every rolemain and is read and written
    /// from other classes; Start sets the three states back to 0 and back to 1 each time this
    /// component starts.
    /// </summary>
    public static float TiCardState,TeCardState,JoCardState,back;
    public GameObject roleti1,roleti2,
                        rolejo1,rolejo2,
                        rolete1,rolete2,
                        ticard,tecard,
                        jocard,
						joanimation,teanimation,tianimation;
    private GameObject coby;
    // Use this for initialization
    public void Start()
    {
        roleti1.renderer.enabled = true;
        roleti2.renderer.enabled = false;

		rolejo1.renderer.enabled = true;
        rolejo2.renderer.enabled = false;
       
        TiCardState=0;
        JoCardState=0;
        TeCardState=0;
        back=1;
    }

    // Update is called once per frame
    public void Update () {
        if (Input.GetMouseButton(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            hits= Physics.RaycastAll (Camera.main.transform.position, ray.direction, 1000);
            // Nothing under the pointer leaves nothing to act on; otherwise the nearest hit goes last,
            // where the loop leaves it for the checks below.
            if (hits.Length == 0) return;
            // This sorts the hits farthest first: hits at 4 and 1 units become 4, 1, so the loop
            // ends on the 1-unit hit.
            System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));

            for(int i=0;i<hits.Length;i++)
            {
                hit = hits[i];			
                if(hit.collider.tag=="screen")
                    ball.transform.position=hit.point;
            }
            Debug.Log(hit.collider.tag);
            if(hit.collider.tag=="roleti")
            {
                if(Input.GetMouseButtonDown(0))
                {
                    // Picking sets the other two cards to 2 and back to 0, so the next Escape is
                    // read as a cancel, not an exit.
                    TiCardState=1;
                    JoCardState=2;
                    TeCardState=2;
                    back=0;
                }
            }
            
            if(hit.collider.tag=="rolejo")
            {
                if(Input.GetMouseButtonDown(0))
                {
                    JoCardState=1;
                    TiCardState=2;
                    TeCardState=2;
                    back=0;
                }
            }
            
            if(hit.collider.tag=="rolete")
            {
                if(Input.GetMouseButtonDown(0))
                {
                    TeCardState=1;
                    JoCardState=2;
                    TiCardState=2;
                    back=0;
                }
            }
			// The card states are left as they are; only the back1 animations, the colliders and
			// back change here.
			if(hit.collider.tag=="backrole")
			{
				if(Input.GetMouseButtonDown(0))
				{
					joanimation.GetComponent<Animator>().SetBool("back1",true);
					teanimation.GetComponent<Animator>().SetBool("back1",true);
					tianimation.GetComponent<Animator>().SetBool("back1",true);
					rolejo1.collider.enabled=true;
					roleti1.collider.enabled=true;
					rolete1.collider.enabled=true;
					back=1;
				}
			}
			if(hit.collider.tag=="choserolejo")
			{
				if(Input.GetMouseButtonDown(0))
				{
					joanimation.GetComponent<Animator>().SetBool("chose1",true);
					// SelectedMode records the chosen role: 1 for jo, 2 for ti and 3 for te.
					// jcard.backjo handles modes 2 and 3 apart from the rest.
					PlayerOneBattle.SelectedMode=1;

				}
			}
			if(hit.collider.tag=="choseroleti")
			{
				if(Input.GetMouseButtonDown(0))
				{
					tianimation.GetComponent<Animator>().SetBool("chose1",true);
					PlayerOneBattle.SelectedMode=2;

				}
			}
			if(hit.collider.tag=="choserolete")
			{
				if(Input.GetMouseButtonDown(0))
				{
					teanimation.GetComponent<Animator>().SetBool("chose1",true);
					PlayerOneBattle.SelectedMode=3;

				}
			}
        }


		// Each card not at 2 gets its own check, so from the starting state 0 one Escape press
		// plays back1 on all three animation objects; the card states themselves are not changed
		// here.
		if(TiCardState!=2)
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				rolejo1.collider.enabled=true;
				roleti1.collider.enabled=true;
				rolete1.collider.enabled=true;
				tianimation.GetComponent<Animator>().SetBool("back1",true);
			}
		if(JoCardState!=2)
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				rolejo1.collider.enabled=true;
				roleti1.collider.enabled=true;
				rolete1.collider.enabled=true;
				joanimation.GetComponent<Animator>().SetBool("back1",true);
			}
		if(TeCardState!=2)
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				rolejo1.collider.enabled=true;
				roleti1.collider.enabled=true;
				rolete1.collider.enabled=true;
				teanimation.GetComponent<Animator>().SetBool("back1",true);
			}
		// back returns to 1 only on the Escape release with all three cards at 2, which keeps the
		// press that cancels from also reaching the exit check at the end.
		if(TiCardState==2&&JoCardState==2&&TeCardState==2)
        if(Input.GetKeyUp(KeyCode.Escape))
        {
                back=1;
        }
		
		if(TiCardState==1)
		{
            roleti1.renderer.enabled = false;
            roleti2.renderer.enabled = true;
            ticard.GetComponent<Animator>().SetBool("tichose",true);
            
            // With one card open, all three slot colliders stay off, so no other slot can be
            // clicked.
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
		}
        // State 2 resets the animator flag and the renderers but leaves the colliders as they are;
        // state 0 runs neither block.
        if(TiCardState==2)
        {
            ticard.GetComponent<Animator>().SetBool("tichose",false);
            roleti1.renderer.enabled = true;
            roleti2.renderer.enabled = false;
        }
        if(JoCardState==1)
        {
            jocard.GetComponent<Animator>().SetBool("jchose",true);
            rolejo1.renderer.enabled = false;
            rolejo2.renderer.enabled = true;
            
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        if(JoCardState==2)
        {
            jocard.GetComponent<Animator>().SetBool("jchose",false);
            rolejo1.renderer.enabled = true;
            rolejo2.renderer.enabled = false;
        }
        if(TeCardState==1)
        {
            tecard.GetComponent<Animator>().SetBool("techose",true);
            rolete1.renderer.enabled = false;
            rolete2.renderer.enabled = true;
            
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        if(TeCardState==2)
        {
            tecard.GetComponent<Animator>().SetBool("techose",false);
            rolete1.renderer.enabled = true;
            rolete2.renderer.enabled = false;
        }
        
        
        // Start sets back to 1, so an Escape before any pick loads the mode scene in the same
        // frame that plays back1.
        if(back==1)
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mode");
		
        }
    }
}
