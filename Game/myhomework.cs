/*
 * Each frame, steps X and Y separately through 101 Runge–Kutta updates of size h and logs every
 * step's values.
 */
using UnityEngine;
//将模拟结果输出到log文件
public class myhomework : MonoBehaviour
{
    
    float[]  PXs, Xs, PYs, Ys;
	float h;
	
	
	float G;
	float M;
	float m;
	float r;
	float k1,k2,k3,k4,q1,q2,q3,q4;
	void Start ()
	{
	  	// Runs once; Update restarts every frame from these same start values.
	  	PXs = new float[102];
		Xs = new float[102];
		PYs = new float[102];
		Ys = new float[102];
		
		Xs [0] = 3.0f;
		Ys [0] = 3.0f;
		
		h = 0.01f;
		
		G = 9.8f;
		M = 1f;
		m = 0.00095510983f;
		r = 5.458f;
	}

	void Update ()
	{
		for(int i = 0;i < 101;i ++)
		{
			// r is fixed, so P scales with the coordinate: X0 = 3 gives about -G*M*m*3*0.01/162.6.
			PXs [i] = -G * M * m * Xs [i] * h / (r * r * r);
			k1=h*PXs [i]/m;
			k2=h*(PXs [i]+k1/2)/m;
			k3=h*(PXs [i]+k2/2)/m;
			k4=h*(PXs [i]+k3)/m;
			
			// (k1+k4)/6 + (k2+k3)/3 equals the usual (k1+2k2+2k3+k4)/6 weighting.
			Xs [i + 1] = Xs [i] + (k1+k4)/6+(k2+k3)/3;   
			PYs [i] = -G * M * m * Ys [i] * h / (r * r * r);
			q1=h*PYs [i]/m;
			q2=h*(PYs [i]+q1/2)/m;
			q3=h*(PYs [i]+q2/2)/m;
			q4=h*(PYs [i]+q3)/m;
			Ys [i + 1] = Ys [i] + (q1+q4)/6+(q2+q3)/3;
			Debug.Log ("X" + i + "=" +Xs [i]+"   PX" + i + "=" + PXs [i]+"   Y" + i + "=" +Ys [i]+"   PY" + i + "="
		           +PYs [i]);
		}
	}
}
