using UnityEngine;

[System.Serializable]
public class homework : MonoBehaviour
{
	float[] PXs;
	public float PX;
	float[] Xs;
	public float X;
	float[] PYs;
	public float PY;
	float[] Ys;
	public float Y;
	public float K1;
	public float K2;
	public float K3;
	public float K4;
	public float KY1;
	public float KY2;
	public float KY3;
	public float KY4;
	public float h;
	public float G;
	public float M;
	public float m;
	public float r;
	public homework()
	{
		// Each array holds 102 entries because Update writes Xs and Ys up to index 101, one past
		// the last loop index of 100.
		PXs = new float[102];
		Xs = new float[102];
		PYs = new float[102];
		Ys = new float[102];
	}
	public virtual void Start()
	{
		// Only index 0 is seeded here; Update derives every later entry from this starting point
		// of (3, 3).
		Xs[0] = 3f;
		Ys[0] = 3f;
		h = 0.01f;
		G = 9.8f;
		M = 1;
		m = 0.00095510983f;
		r = 5.458f;
	}
	public virtual void Update()
	{
		// Each frame reruns all 101 steps from index 0, so the values are rebuilt from scratch
		// every frame.
		for (int i = 0; i < 101; i++)
		{
			PXs[i] = ((((((-G) * M) * m) * Xs[i]) * h) / ((r * r) * r));
			K1 = h * PXs[i] / m;
			K2 = h * (PXs[i] + K1 / 2) / m;
			K3 = h * (PXs[i] + K2 / 2) / m;
			K4 = h * (PXs[i] + K3) / m;
			// The four increments are weighted 1/6, 1/3, 1/3 and 1/6, the fourth-order Runge-Kutta
			// combination.
			Xs[i + 1] = Xs[i] + (K1 + K4) / 6 + (K2 + K3) / 3;
			// The Y component repeats the X computation on its own, using Ys[i] and the KY fields.
			PYs[i] = ((((((-G) * M) * m) * Ys[i]) * h) / ((r * r) * r));
			KY1 = h * PYs[i] / m;
			KY2 = h * (PYs[i] + KY1 / 2) / m;
			KY3 = h * (PYs[i] + KY2 / 2) / m;
			KY4 = h * (PYs[i] + KY3) / m;
			Ys[i + 1] = Ys[i] + (KY1 + KY4) / 6 + (KY2 + KY3) / 3;
			Debug.Log(("X"+ i + "=" + Xs[i] + "   " + "PX" + i + "=" + PXs[i] + "   " + "Y" + i + "=" + Ys[i] + "   " + "PY" + i + "=" + PYs[i]));
		}
	}
}
