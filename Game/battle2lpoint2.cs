/*
 * Grades a "ball"-tagged collider entering this trigger by the time ht on a clock nt that Update
 * advances from Start. ht selects a far-off, bad, good or perfect outcome. That outcome changes
 * area2, area6 and the left and right tallies on battlemain02, sets animator flags on both rings
 * and spawns markers on the row at y 1.43. pmiss records a miss and close disables the rings, both
 * without a hit.
 */
using UnityEngine;



[System.Serializable]
public class battle2lpoint2 : MonoBehaviour {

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
    private  float nt, ht, mytimescale;

     void Start () {

        pointmiss = true;
        leftring.collider.enabled = true; //靶色
        rightring.collider.enabled = true; //靶色
      
        ht = nt = 0;
        mytimescale = 1;

 
    }
   

    public virtual void  Update (){

        // Once a hit sets mytimescale to 0, only the far-off and bad branches below set it back to
        // 1.
        nt += mytimescale * Time.deltaTime;

    }

    public virtual void destroy (){ 
        Destroy(ring); //消除物件
    }


    /// <summary>
    /// Records a miss with no ball contact: area6 goes down, lmiss goes up, and the miss marker
    /// spawns at x -8.83 on this row.
    /// </summary>
    public virtual void  pmiss (){

        battlemain02.area6--;  //miss判斷
        battlemain02.lmiss ++; //miss計次
 
        coby = Instantiate(miss,
                                 new Vector3(-8.83f, 1.43f,0),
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
             // After this, nt stops growing until a miss or bad hit starts it again, so a second
             // ball is graded at its own time.
             mytimescale = 0;
            (ht) = nt;

            // Outside 0.5–1.5 the hit counts as far off: area2 rises and the clock restarts, with
            // no tally or marker. An ht exactly at a bound, such as 0.7 or 1.3, fails every test,
            // so nothing is recorded and the clock stays stopped.
            if(ht  <   0.5f || ht > 1.5f) {

                leftring.GetComponent<Animator>().SetBool("miss",true);
                rightring.GetComponent<Animator>().SetBool("press",true);
                battlemain02.area2    ++;
                mytimescale = 1;
                      
                    }

            // Bad, for example ht 1.4: area6 drops, lbad rises, and the colliders remain on.
            if(  (0.5f < ht && ht < 0.7f) ||  (  1.3f  <  ht  && ht  < 1.5f  )    )  {
                battlemain02.area6    -- ;
                battlemain02.lbad++;
                mytimescale = 1;

              coby = Instantiate(BadEffect, new Vector3(-8.83f, 1.43f,0), new Quaternion(0,0,0,0)) as GameObject;

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                    }
            
            // Good, for example ht 0.8: the colliders go off, one unit moves from area2 to area6,
            // and rmiss rises along with lgood.
            if(  (0.7f < ht && ht < 0.9f ) ||  (  1.1f  <  ht  && ht  < 1.3f  )    )  {

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;

                battlemain02.area6    ++ ;
                battlemain02.area2 -- ;
                        			  
                battlemain02.rmiss++;
                battlemain02.lgood++;
                  coby = Instantiate(good, new Vector3(-8.83f, 1.43f,0), new Quaternion(0,0,0,0)) as GameObject;
                  coby = Instantiate(lefthit, new Vector3(0, 1.43f,0), new Quaternion(0,0,0,0)) as GameObject;// ball hit!
                      }
            
            // Perfect, 0.9 < ht < 1.1, follows the good branch but raises lprefect and spawns the
            // prefect marker.
            if(  0.9f  <  ht &&  ht  <  1.1f )  {
                

                leftring.GetComponent<Animator>().SetBool("press",true);
                rightring.GetComponent<Animator>().SetBool("miss",true);

                leftring.collider.enabled = false;
                rightring.collider.enabled = false;
            
                battlemain02.area6    ++ ;
                battlemain02.area2 -- ;

                battlemain02.rmiss++;
                battlemain02.lprefect++;
                coby = Instantiate(prefect, new Vector3(-8.83f, 1.43f,0), new Quaternion(0,0,0,0)) as GameObject;
                coby = Instantiate(lefthit, new Vector3(0, 1.43f,0), new Quaternion(0,0,0,0)) as GameObject;  // ball hit! 
                  }
                }


     
    }
     
}
