/*
 * Fills eight on-screen labels with each side's perfect, good, bad and miss counts read from
 * battlemain02, and spawns one of two win-effect prefabs chosen by battlemain02.HealthLeft. Start
 * blanks every label to a single space, so numbers appear only after result is called.
 * ShowWinEffect does not depend on result.
 */
using UnityEngine;



[System.Serializable]
public class battle1result : MonoBehaviour {
    public GameObject RightWinEffect;
    public GameObject LeftWinEffect;

    public GUIText RightPrefectText;
    public GUIText LeftPrefectText;
    public GUIText RightGoodText;
    public GUIText LeftGoodText;
    public GUIText RightBadText;
    public GUIText LeftBadText;
    public GUIText RightMissText;
    public GUIText LeftMissText;

     
    private GameObject coby;

     void Start () {
        RightPrefectText.text = " ";
        LeftPrefectText.text = " ";
        RightGoodText.text = " ";
        LeftGoodText.text = " ";
        RightBadText.text = " ";
        LeftBadText.text = " ";
        RightMissText.text = " ";
        LeftMissText.text = " ";

    }
    
     void Update () {
 
    }

    /// <summary>
    /// The counts are read at call time, so calling this again refreshes the labels. Each label
    /// gets a leading space, so a count of 7 shows as " 7".
    /// </summary>
    public virtual void  result (){
        RightPrefectText.text = " " + battlemain02.rprefect;
        LeftPrefectText.text = " " + battlemain02.lprefect;
        RightGoodText.text = " " + battlemain02.rgood;
        LeftGoodText.text = " " + battlemain02.lgood;
        RightBadText.text = " " + battlemain02.rbad;
        LeftBadText.text = " " + battlemain02.lbad;
        RightMissText.text = " " + battlemain02.rmiss;
        LeftMissText.text = " " + battlemain02.lmiss;

    }

    public virtual void  ShowWinEffect (){

        // Only HealthLeft above 1 spawns the right-side effect; a value of exactly 1 or lower
        // goes to the left side.
        if(battlemain02.HealthLeft >    1    ) {

            // Both branches spawn at the same point (0, -3.45, 0) and keep the instance in coby;
            // only the prefab differs.
            coby = Instantiate(RightWinEffect,
                                     new Vector3(0, -3.45f,0),
                               new Quaternion(0,0,0,0)) as GameObject;
                
        }

        else {

            coby = Instantiate(LeftWinEffect,
                                     new Vector3(0, -3.45f,0),
                               new Quaternion(0,0,0,0)) as GameObject;

        }

    }
     
}
