/*
 * Times a "ball"-tagged collider entering this trigger against a clock nt started in Start and
 * sorts the reading ht into far-off, bad, good or perfect. Each result adjusts area3, area7 and
 * the left and right tallies on battlemain02, sets press or miss flags on the two ring animators,
 * and may spawn markers on the row at y -1.37. pmiss and close are separate calls that record a
 * miss or disable the rings without a hit.
 */
using UnityEngine;



[System.Serializable]
public class battle2lpoint3 : MonoBehaviour {

    public GameObject     ring;
    public GameObject leftring;
    public GameObject  rightring;

    public GameObject miss;
    public GameObject BadEffect;
    public GameObject good;
    public GameObject prefect;
    public GameObject lefthit;
   

    private GameObject coby;
    private bool pointmiss;
    /// <summary>
    /// mytimescale multiplies the frame time added to nt, so 1 lets the clock run and 0 holds it;
    /// ht keeps the reading taken at a hit.
    /// </summary>
    private  float nt, ht, mytimescale;

     void Start () {

        pointmiss = true;
        leftring.collider.enabled = true; //靶色
        rightring.collider.enabled = true; //靶色
      
        ht = nt = 0;
        mytimescale = 1;

 
    }
   

    public virtual void  Update (){

        nt += mytimescale * Time.deltaTime;

    }

    public virtual void destroy (){ 
        Destroy(ring); //消除物件
    }


    public virtual void  pmiss (){

        // Miss without contact: area7 goes down by one and lmiss up by one before the miss marker
        // appears at x -8.83, y -1.37.
        battlemain02.area7--;  //miss判斷
        battlemain02.lmiss ++; //miss計次
 
        coby = Instantiate(miss,
                                 new Vector3(-8.83f, -1.37f,0),
                           new Quaternion(0,0,0,0)) as GameObject;


    }


    public virtual void  canhit (){
    
        pointmiss = false;

    }


    public virtual void  close (){

        leftring.collider.enabled = false; //靶色
        rightring.collider.enabled = false; //靶色

    }

    // 子彈命中靶


    public virtual void OnTriggerEnter( Collider other)
    {

        if(  other.tag == "ball")
        {
             // Stopping the clock first makes ht the arrival time. The far-off and bad branches
             // set the rate back to 1; the good and perfect branches leave it stopped.
             mytimescale = 0;
            (ht) = nt;

            // Far off (below 0.5 or above 1.5): only area3 rises. An ht sitting exactly on 0.5,
            // 0.7, 0.9, 1.1, 1.3 or 1.5 matches no branch at all.
            if(ht  <   0.5f || ht > 1.5f) {

                leftring.GetComponent<Animator>().SetBool("miss",true);
                rightring.GetComponent<Animator>().SetBool("press",true);
                battlemain02.area3    ++;
                mytimescale = 1;
                      
                    }

            // Bad, for example ht 0.55: area7 falls, lbad rises and BadEffect spawns.
            if(  (0.5f < ht && ht < 0.7f) ||  (  1.3f  <  ht  && ht  < 1.5f  )    )  {
                battlemain02.area7    -- ;
                battlemain02.lbad++;
                mytimescale = 1;
                               
                coby = Instantiate(BadEffect,
                                         new Vector3(-8.83f, -1.37f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                    }
            
            // Good, for example ht 1.25: both colliders go off and one unit moves from area3 to
            // area7, with rmiss and lgood each rising.
            if(  (0.7f < ht && ht < 0.9f ) ||  (  1.1f  <  ht  && ht  < 1.3f  )    )  {

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;

                battlemain02.area7    ++ ;
                battlemain02.area3 -- ;
                        			  
                battlemain02.rmiss++;
                battlemain02.lgood++;
                                
                coby = Instantiate(good,
                                         new Vector3(-8.83f, -1.37f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                // lefthit spawns at x 0 on the same row as the grade marker.
                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0, -1.37f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                    }
            
            // Perfect mirrors good, with lprefect and the prefect marker instead.
            if(  0.9f  <  ht &&  ht  <  1.1f )  {
                

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;
            
                battlemain02.area7    ++ ;
                battlemain02.area3 -- ;

                battlemain02.rmiss++;
                battlemain02.lprefect++;

                coby = Instantiate(prefect,
                                         new Vector3(-8.83f, -1.37f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0, -1.37f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                    }
                }


     
    }
     
}
