/*
 * Runs a role-pick screen whose three card states live in plain instance fields. While the left
 * button is down, the nearest ray hit picks a card, cancels the pick for backrole, or loads the
 * album scene for any chose tag. The rest of Update, skipped when a press hits nothing, turns the
 * states into animator flags, renderer swaps and slot colliders. Escape cancels a pick first; once
 * back is 1 again, it loads the mode scene.
 */
using UnityEngine;

public class rolebattle : MonoBehaviour {

    public GameObject ball;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
    private float check;
    /// <summary>
    /// Card states are 0 before any pick, 1 for the picked card, and 2 for the rest or after a
    /// cancel; tec is not set in Start and keeps its default 0. back is 1 when Escape may leave for
    /// the mode scene.
    /// </summary>
    float tic,tec,joc,back;
    public GameObject roleti1,roleti2,
                        rolejo1,rolejo2,
                        rolete1,rolete2,
                        ticard,tecard,
                        jocard;
    // Use this for initialization
    public void Start()
    {
         roleti1.renderer.enabled = true;
        roleti2.renderer.enabled = false;
       
        rolejo1.renderer.enabled = true;
        rolejo2.renderer.enabled = false;
        tic=0;
        joc=0;
        back=1;
    }

    // Update is called once per frame
    public void Update () {
        if (Input.GetMouseButton(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray is cast from the camera's position in the pointer ray's direction, reaching
            // up to 1000 units.
            hits= Physics.RaycastAll (Camera.main.transform.position, ray.direction, 1000);
            // Nothing under the pointer leaves nothing to act on; otherwise the nearest hit goes last,
            // where the loop leaves it for the checks below.
            if (hits.Length == 0) return;
            // Comparing b with a orders the hits farthest first: hits at 9, 2 and 5 units become
            // 9, 5, 2.
            System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
            
            for(int i=0;i<hits.Length;i++)
            {
                hit = hits[i];	
                if(hit.collider.tag=="screen")
                    ball.transform.position=hit.point;
            }
        if(hit.collider.tag=="roleti")
        {
            if(Input.GetMouseButtonDown(0))      
            {
                tic=1;
                joc=2;
                tec=2;
                back=0;
            }
        }
                   
        if(hit.collider.tag=="rolejo")
        {
            if(Input.GetMouseButtonDown(0))
            {
                joc=1;
                tic=2;
                tec=2;
                back=0;

			}
        }
                   
        if(hit.collider.tag=="rolete")
        {
            if(Input.GetMouseButtonDown(0))
            {
                tec=1;
                joc=2;
                tic=2;
                back=0;
				
            }
        }
        if(hit.collider.tag=="backrole")
        {
            if(Input.GetMouseButtonDown(0))
            {
                tic=2;
                tec=2;
                joc=2;
                // The state-1 blocks below turned these colliders off, and no state-2 block turns
                // them back on, so this step is what makes the cards clickable again.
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
				Application.LoadLevel("album");
			}
		}
		if(hit.collider.tag=="choseroleti")
		{
			if(Input.GetMouseButtonDown(0))
			{
			Application.LoadLevel("album");
			}
		}
		if(hit.collider.tag=="choserolete")
		{
			if(Input.GetMouseButtonDown(0))
			{
			Application.LoadLevel("album");
			}
		}
        }



		
		// This is true while any card is not at 2, the starting 0 included. After a tap on roleti,
		// the press sets all three to 2 but leaves back at 0, so the exit check at the end cannot
		// fire in that frame.
		if(tic!=2 || joc!=2 || tec!=2)
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            tic=2;
            tec=2;
            joc=2;
            rolejo1.collider.enabled=true;
            roleti1.collider.enabled=true;
            rolete1.collider.enabled=true;
            
        }
        
        // back returns to 1 only when Escape is released with all three cards at 2, so one press
        // cannot both cancel and leave.
        if(tic==2&&joc==2&&tec==2)
        if(Input.GetKeyUp(KeyCode.Escape))
        {
                back=1;
        }
		
		if(tic==1)
		{
            ticard.GetComponent<Animator>().SetBool("tichose",true);          
            roleti1.renderer.enabled = false;
            roleti2.renderer.enabled = true;
            
            // Turning off all three slot colliders while a card is open stops a click on another
            // slot from switching the pick.
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        // State 2 undoes the animator flag and the renderers but not the colliders; state 0 runs
        // neither block.
        if(tic==2)
        {
            ticard.GetComponent<Animator>().SetBool("tichose",false);
            roleti1.renderer.enabled = true;
            roleti2.renderer.enabled = false;
        }
        if(joc==1)
        {
            jocard.GetComponent<Animator>().SetBool("jchose",true);          
            rolejo1.renderer.enabled = false;
            rolejo2.renderer.enabled = true;
            
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        if(joc==2)
        {
            jocard.GetComponent<Animator>().SetBool("jchose",false);
            rolejo1.renderer.enabled = true;
            rolejo2.renderer.enabled = false;
        }
        if(tec==1)
        {
            tecard.GetComponent<Animator>().SetBool("techose",true);          
            rolete1.renderer.enabled = false;
            rolete2.renderer.enabled = true;
            
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        if(tec==2)
        {
            tecard.GetComponent<Animator>().SetBool("techose",false);
            rolete1.renderer.enabled = true;
            rolete2.renderer.enabled = false;
        }
        
        
        if(back==1)
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mode");
		
        }
    }
}
