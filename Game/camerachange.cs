using UnityEngine;

public class camerachange : MonoBehaviour {
	public float baseWidth = 1280f;
	public float baseHeight = 720f;
	// Use this for initialization

	void Awake () {
		// 1280 / 720 gives 16:9, about 1.778, independent of the window's actual shape.
		camera.aspect = baseWidth / baseHeight;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
