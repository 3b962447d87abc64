/*
 * Moves an object along z toward 0 at one unit per second from (-2, 0, 30), the one start here
 * with a negative x. Start places and greys it; Update moves it, shows and grows it once z ≤ 5,
 * and raises its opacity. While z ≤ 2, Z or U is judged against the z 0..1 window: a hit writes 1
 * or 2 to move01.MP, and both a hit and a miss destroy the object.
 */
using UnityEngine;

public class moveG3 : MonoBehaviour {

	public float Scale01 ;

	/// <summary>
	/// Opacity counter; Update divides it by 255 to give the material alpha.
	/// </summary>
	private float alpha;

	public moveG3 (){
		alpha = 50.0f;
	}

	// Use this for initialization
	public virtual void Start () {
		// The child renderer holds the material whose colour is changed, while gameObject.renderer
		// is what gets enabled.
		Renderer _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		Vector3 tempPosition = transform.position;
		tempPosition.x = -2;
		transform.position = tempPosition;
		tempPosition.y = 0;
		transform.position = tempPosition;
		// From z = 30 the object reaches z = 5 after 25 s and z = 0 after 30 s.
		tempPosition.z = 30;
		transform.position = tempPosition;

		gameObject.renderer.enabled = true;

		Color tempColor = _renderer.material.color;
		tempColor.r = 0.5f;
		_renderer.material.color = tempColor;

		tempColor.g = 0.5f;
		_renderer.material.color = tempColor;

		tempColor.b = 0.5f;
		_renderer.material.color = tempColor;

		transform.localScale = new Vector3 (0.05f,0.05f,(1));	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Renderer _renderer = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		Vector3 tempPosition = transform.position;
		// Time.deltaTime makes the speed one unit per second whatever the frame rate.
		tempPosition.z = transform.position.z - (1 * Time.deltaTime);
		transform.position = tempPosition;
		gameObject.renderer.enabled = false;
		if ((transform.position.z <= 5 ))
		{
			gameObject.renderer.enabled = true;
			transform.localScale = transform.localScale + new Vector3(Scale01 * Time.deltaTime,Scale01 * Time.deltaTime,(0));
		}

		// Unlike the movement, this does not use deltaTime, so the fade speed depends on frame
		// rate.
		alpha += 0.5f;
		Color tempColor = _renderer.material.color;
		tempColor.a = alpha/255;
		_renderer.material.color = tempColor;
			
		if ((transform.position.z <= 2 ))
		{
			if ((transform.position.z <= 1 ))
			{
				tempColor.r = 1;
				_renderer.material.color = tempColor;
				tempColor.g = 1;
				_renderer.material.color = tempColor;
				tempColor.b = 1;
				_renderer.material.color = tempColor;
			}
			if ((transform.position.z <= 0 ))
			{
				Destroy(gameObject);
			}
			// Keys are read only once z ≤ 2; presses before that do nothing here.
			if ((Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.U)))
			{	
				
				if ((Input.GetKeyDown(KeyCode.Z)))
				{	
					// Hit when z is 0..1; a Z press at z in (1, 2] destroys the object and logs a
					// miss.
					if ((transform.position.z >= 0) && (transform.position.z <= 1 ))
					{
						Destroy(gameObject);
						Debug.Log ("you got the point");
						move01.MP = 1;
						Debug.Log (move01.MP);
					}
					else
					{
						Destroy(gameObject);
						Debug.Log ("you didn't get the point");
					}
				}
				if ((Input.GetKeyDown(KeyCode.U)))
				{	
					// U has the same window and writes 2 to MP.
					if ((transform.position.z >= 0) && (transform.position.z <= 1 ))
					{
						Destroy(gameObject);
						Debug.Log ("you got the point");
						move01.MP = 2;
						Debug.Log (move01.MP);
					}
					else
					{
						Destroy(gameObject);
						Debug.Log ("you didn't get the point");
					}
				}				
			}
		}
	}
	public virtual void Main (){
		Scale01 = 0.02f;
	}
}
