/*
 * Moves the touch ball to the point on the screen-tagged surface under the pointer, and keeps its
 * collider on only while the button is held, so notes react only to an active touch.
 */
using UnityEngine;

[System.Serializable]
public class teachmain : MonoBehaviour
{
    public GameObject ball;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
  


    // Use this for initialization
    void Start()
    {

        // Off at start so no trigger fires before the first touch.
        ball.collider.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
    }


    void OnGUI()
    {
        //手指按著時才能出球 手指離開時 關閉球

        if (Input.GetMouseButton(0))
        {
            //手指按下方螢幕會出球
            ball.collider.enabled = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            //手指離開地圖時 關閉碰撞球
            ball.collider.enabled = false;
        }
        if (Input.GetMouseButton(0))
        {
            //記住鼠標座標點
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            //用鼠標座標射向場景中的地板
            hits = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 1000.0f);
            //循環產生的射線產生的所有碰到物體
            for (int i = 0; i < hits.Length; i++)
            {
                // Every screen hit moves the ball, so with several hits the last one in the array
                // decides; hit keeps that last one.
                hit = hits[i];
                //查看的碰撞物體是否碰到地圖
                if (hit.collider.tag == "screen")
                {
                    //如果se鼠標點到地圖表面，球就會移動到那個位置上
                    ball.transform.position = hit.point; //the point
                }
            }     
        }
    }
}
