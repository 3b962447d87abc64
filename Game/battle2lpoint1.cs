/*
 * Grades the timing of a "ball"-tagged collider entering this trigger, using a clock nt that
 * starts counting at Start. The captured time ht falls into a far-off, bad, good or perfect
 * window. Each window updates shared battlemain02 counters, sets press or miss animator flags on
 * leftring and rightring, and may spawn markers on the row at y 4.14. Good and perfect hits turn
 * off both ring colliders and leave the clock frozen. pmiss and close act without any hit.
 */
using UnityEngine;



[System.Serializable]
public class battle2lpoint1 : MonoBehaviour {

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
    /// nt is the running clock in seconds, ht is the clock reading at the last ball hit, and
    /// mytimescale is the clock rate: 1 while running and 0 while frozen.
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

        battlemain02.area5--;  //miss判斷
        battlemain02.lmiss ++; //miss計次
 
        coby = Instantiate(miss,
                                 new Vector3(-8.83f, 4.14f,0),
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
            // Freezing the clock here keeps ht fixed for this hit; a miss or bad hit starts it
            // again, so a later ball is graded at its own time.
            mytimescale = 0;
            (ht) = nt;

            // A far-off hit, before 0.5 or after 1.5, raises area1 and sets the animator flags the
            // opposite way from the other branches, but counts no tally and spawns nothing. A
            // value exactly on a bound, such as 0.5 or 0.9, passes none of the four tests, so the
            // clock stays frozen and nothing changes.
            if(ht  <   0.5f || ht > 1.5f) {

                leftring.GetComponent<Animator>().SetBool("miss",true);
                rightring.GetComponent<Animator>().SetBool("press",true);

              battlemain02.area1    ++;
              mytimescale = 1;
                      
                    }

            // Bad window, for example ht 0.6: lowers area5, adds one lbad and spawns BadEffect;
            // the ring colliders stay enabled.
            if(  (0.5f < ht && ht < 0.7f) ||  (  1.3f  <  ht  && ht  < 1.5f  )    )  {
                battlemain02.area5    -- ;
                battlemain02.lbad++;
                mytimescale = 1;
                               
                coby = Instantiate(BadEffect,
                                         new Vector3(-8.83f, 4.14f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                    }
            
            // Good window, for example ht 1.2: besides lgood, it raises rmiss, moves one unit from
            // area1 to area5, and disables both ring colliders.
            if(  (0.7f < ht && ht < 0.9f ) ||  (  1.1f  <  ht  && ht  < 1.3f  )    )  {

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;

                battlemain02.area5    ++ ;
                battlemain02.area1 -- ;
                        			  
                battlemain02.rmiss++;
                battlemain02.lgood++;
                                
                coby = Instantiate(good,
                                         new Vector3(-8.83f, 4.14f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0, 4.14f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;
                    }
            
            // Perfect window: the same steps as the good branch, except that lprefect is raised
            // and the prefect marker spawns.
            if(  0.9f  <  ht &&  ht  <  1.1f )  {
                

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;
            
                battlemain02.area5    ++ ;
                battlemain02.area1 -- ;

                battlemain02.rmiss++;
                battlemain02.lprefect++;

                coby = Instantiate(prefect,
                                         new Vector3(-8.83f, 4.14f,0),
                                   new Quaternion(0,0,0,0)) as GameObject;

                coby = Instantiate(lefthit,// ball hit! 
                                   new Vector3(0f, 4.14f, 0.0f),
                                   new Quaternion(0,0,0,0)) as GameObject;

                    }
                }


     
    }
     
}
