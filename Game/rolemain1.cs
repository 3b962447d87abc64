/*
 * Runs the role-pick screen from OnGUI, with its card states in public static fields that
 * jcard.backjo also writes. Start resets those states and zeroes PlayerOneBattle.SelectedMode and
 * Player2Controller.effectChoice, which joanimation.ok reads to choose its next scene. While the
 * left button is down, the nearest ray hit picks a card or, for backrole, plays the back animation
 * of each open card and returns it to state 2. Escape cancels open cards the same way but without
 * the back animation, and with back at 1 it loads the mode scene.
 */
using UnityEngine;

public class rolemain1 : MonoBehaviour {

    public GameObject ball;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
    private float check;
    /// <summary>
    /// These are public and static, so jcard.backjo can set them to 2 and back to 1 from outside.
    /// The values are 0 at start, 1 for the open card and 2 for the rest.
    /// </summary>
    public static float TiCardState,TeCardState,JoCardState,back;
    public GameObject roleti1,roleti2,
    rolejo1,rolejo2,
    rolete1,rolete2,
    ticard,tecard,
    jocard;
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
        // Zeroing these on every start means joanimation.ok loads rolebattle2 unless jcard sets
        // effectChoice to 1 first.
        PlayerOneBattle.SelectedMode=0;
        Player2Controller.effectChoice=0;
    }
    
    // Update is called once per frame
    public void Update () {
        
    }
    /// <summary>
    /// OnGUI can run more than once per frame, once per GUI event, and each call reads the same
    /// frame's mouse and key input. The state writes set fixed values, so repeating them gives the
    /// same result.
    /// </summary>
    public void OnGUI()
    {

        if (Input.GetMouseButton(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray is cast from the camera's position along the pointer ray, reaching up to
            // 1000 units.
            hits= Physics.RaycastAll (Camera.main.transform.position, ray.direction, 1000);
            // Nothing under the pointer leaves nothing to act on; otherwise the nearest hit goes last,
            // where the loop leaves it for the checks below.
            if (hits.Length == 0) return;
            // This sorts the hits farthest first: hits at 6, 1 and 3 units become 6, 3, 1.
            System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
            
            for(int i=0;i<hits.Length;i++)
            {
                hit = hits[i];		
                // Every screen hit moves the ball; the nearest one, handled last, sets where it
                // ends.
                if(hit.collider.tag=="screen")
                    ball.transform.position=hit.point;
            }
            if(hit.collider.tag=="roleti")
            {
                if(Input.GetMouseButtonDown(0))
                {
                    TiCardState=1;
                    JoCardState=2;
                    TeCardState=2;
                    // Setting back to 0 makes the next Escape cancel the pick rather than exit.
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
            if(hit.collider.tag=="backrole")
            {
                if(Input.GetMouseButtonDown(0))
                {
                    // Only a card at state 1 gets its chose flag turned off, its back flag turned
                    // on and its state set to 2, so with no card open this step just re-enables
                    // the colliders and sets back.
                    if(JoCardState==1)
                    {
                        jocard.GetComponent<Animator>().SetBool("jchose",false);
                        jocard.GetComponent<Animator>().SetBool("jback",true);
                        JoCardState=2;
                    }
                    if(TiCardState==1)
                    {
                        ticard.GetComponent<Animator>().SetBool("tichose",false);
                        ticard.GetComponent<Animator>().SetBool("tiback",true);
                        TiCardState=2;
                    }
                    if(TeCardState==1)
                    {
                        tecard.GetComponent<Animator>().SetBool("techose",false);
                        tecard.GetComponent<Animator>().SetBool("teback",true);
                        TeCardState=2;
                    }
                    // The state-1 blocks below turned these colliders off, and no state-2 block
                    // turns them back on.
                    rolejo1.collider.enabled=true;
                    roleti1.collider.enabled=true;
                    rolete1.collider.enabled=true;
                    back=1;
                }
            }
        }
        
        
        // Escape clears the chose flag and puts the card back (state 2), so the state blocks below
        // keep it closed.
        if(TiCardState!=2)
            if(Input.GetKeyDown(KeyCode.Escape))
        {
                rolejo1.collider.enabled=true;
                roleti1.collider.enabled=true;
                rolete1.collider.enabled=true;
                ticard.GetComponent<Animator>().SetBool("tichose",false);
                TiCardState=2;
        }
        if(JoCardState!=2)
            if(Input.GetKeyDown(KeyCode.Escape))
        {
                rolejo1.collider.enabled=true;
                roleti1.collider.enabled=true;
                rolete1.collider.enabled=true;
                jocard.GetComponent<Animator>().SetBool("jchose",false);         
                JoCardState=2;
        }
        if(TeCardState!=2)
            if(Input.GetKeyDown(KeyCode.Escape))
        {
                rolejo1.collider.enabled=true;
                roleti1.collider.enabled=true;
                rolete1.collider.enabled=true;
                tecard.GetComponent<Animator>().SetBool("techose",false);
                TeCardState=2;
        }
        // back returns to 1 only on the Escape release with all three cards at 2, so the press
        // that cancels cannot also reach the exit check at the end.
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
            
            // With a card open, all three slot colliders stay off, which blocks other picks.
            roleti1.collider.enabled=false;
            rolejo1.collider.enabled=false;
            rolete1.collider.enabled=false;
        }
        // State 2 resets the chose flag and the renderers; state 0 runs neither block.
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
        
        
        // Start sets back to 1, so an Escape before any pick exits on the first press.
        if(back==1)
            if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mode");
            
        }
    }
}
