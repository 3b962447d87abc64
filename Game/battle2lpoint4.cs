/*
 * Scores a "ball"-tagged collider entering this trigger by when it arrives on a clock nt that
 * Update runs from Start. The arrival time ht chooses a far-off, bad, good or perfect result. That
 * result moves the battlemain02 counters area4 and area8, adds to the left or right tallies, sets
 * press or miss on both ring animators, and spawns markers on the row at y -4.22. pmiss and close
 * are called separately, without any hit.
 */
using UnityEngine;



[System.Serializable]
public class battle2lpoint4 : MonoBehaviour {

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
    /// nt accumulates seconds scaled by mytimescale (1 running, 0 frozen); ht stores nt at the
    /// moment a ball arrives.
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

        // Records a left-side miss with no contact: area8 goes down, lmiss goes up, and the miss
        // marker spawns at x -8.83 on this row.
        battlemain02.area8--;  //miss判斷
        battlemain02.lmiss ++; //miss計次
 
        coby = Instantiate(miss,
                                 new Vector3(-8.83f, -4.22f,0),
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
            // With the rate at 0, nt stops at the arrival time. Far-off and bad hits restart it;
            // good and perfect hits keep it stopped.
            mytimescale = 0;
            (ht) = nt;

            // Far off, before 0.5 or after 1.5: area4 rises and nothing else is counted. An ht
            // exactly on any window bound, such as 1.1, falls through every test unchanged.
            if(ht  <   0.5f || ht > 1.5f) {

                leftring.GetComponent<Animator>().SetBool("miss",true);
                rightring.GetComponent<Animator>().SetBool("press",true);

              battlemain02.area4    ++;
              mytimescale = 1;
                      
                    }

            // Bad, for example ht 1.35: area8 falls, lbad rises and BadEffect spawns; the
            // colliders stay on.
            if(  (0.5f < ht && ht < 0.7f) ||  (  1.3f  <  ht  && ht  < 1.5f  )    )  {
                battlemain02.area8    -- ;
                battlemain02.lbad++;
                mytimescale = 1;
                               
                coby = Instantiate(BadEffect,
                                         new Vector3(-8.83f, -4.22f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                    }
            
            // Good, for example ht 0.75: the colliders switch off, one unit moves from area4 to
            // area8, and both rmiss and lgood rise.
            if(  (0.7f < ht && ht < 0.9f ) ||  (  1.1f  <  ht  && ht  < 1.3f  )    )  {

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;

                battlemain02.area8    ++ ;
                battlemain02.area4 -- ;
                        			  
                battlemain02.rmiss++;
                battlemain02.lgood++;
                                
                coby = Instantiate(good,
                                         new Vector3(-8.83f, -4.22f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0, -4.22f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                    }
            
            // Perfect, strictly between 0.9 and 1.1: the same as good, but lprefect is raised and
            // the prefect marker spawns.
            if(  0.9f  <  ht &&  ht  <  1.1f )  {
                

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;
            
                battlemain02.area8    ++ ;
                battlemain02.area4 -- ;

                battlemain02.rmiss++;
                battlemain02.lprefect++;
                coby = Instantiate(prefect,
                                         new Vector3(-8.83f, -4.22f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                // The lefthit prefab appears at x 0 on the same row.
                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0, -4.22f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                    }
                }


     
    }
     
}
