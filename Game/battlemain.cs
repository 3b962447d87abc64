/*
 * Runs a two-player battle round. After a 3-second real-time countdown it unfreezes time and plays
 * the music. A seconds clock advances, and it publishes musictime1 and ltime for LineSpawner and
 * ends the round at second 83. Touches on each half of the screen move each player's ball.
 * playerhit from elsewhere shifts the life ball, and at ±3 time freezes. Pointer presses on tagged
 * buttons drive the pause menu and the scene changes.
 */
using System;
using UnityEngine;

[Serializable]
public class battlemain : MonoBehaviour
{
	public GameObject ball;

	public GameObject ball1;

	private RaycastHit[] hits;

	public RaycastHit hit;

	private Ray ray;

	private RaycastHit[] hits1;

	public RaycastHit hit1;

	private Ray ray1;

	private float check1;

	private float check;

	[NonSerialized]
	public static int linepoint;

	private float nt;

	private float bt;

	private float rt;

	public GameObject ready;

	private int stop;

	public GameObject gamestop1;

	public GameObject gamestop2;

	public GameObject stopmenu;

	public GameObject menu1;

	public GameObject menu2;

	public GameObject resume1;

	public GameObject resume2;

	public GameObject retry1;

	public GameObject retry2;

	public GameObject song1;

	public GameObject song2;

	public GameObject record;

	public GameObject gameagain1;

	public GameObject gameagain2;

	public GameObject gamenext1;

	public GameObject gamenext2;

	public GameObject lifeball;

	private int p1at;

	private int p2at;

	[NonSerialized]
	public static int playerhit;

	[NonSerialized]
	public static int LastGoalPlayer;

	public float musictime;

	public int musicSpeed;

	[NonSerialized]
	public static int ltime;

	[NonSerialized]
	public static int musictime1;

	[NonSerialized]
	public static int gameover;

	private float timer;

	public battlemain()
	{
		musicSpeed = 1;
	}

	/// <summary>
	/// Maps each player's chosen mode to an attack weight: 1 gives 2, 2 gives 1 and 3 gives 3. Any
	/// other value leaves 0, so that player's hits do not move the life ball.
	/// </summary>
	public virtual void Awake()
	{
		if (PlayerOneBattle.SelectedMode == 1)
		{
			p1at = 2;
		}
		else if (PlayerOneBattle.SelectedMode == 2)
		{
			p1at = 1;
		}
		else if (PlayerOneBattle.SelectedMode == 3)
		{
			p1at = 3;
		}
		if (Player2Controller.effectChoice == 1)
		{
			p2at = 2;
		}
		else if (Player2Controller.effectChoice == 2)
		{
			p2at = 1;
		}
		else if (Player2Controller.effectChoice == 3)
		{
			p2at = 3;
		}
	}

	public virtual void Start()
	{
		// The scene starts frozen, so deltaTime is 0 and musictime holds still until OnGUI ends
		// the countdown using real time.
		Time.timeScale = 0f;
		nt = Time.realtimeSinceStartup;
		bt = nt;
		gameover = 0;
		musictime1 = 0;
		stop = 0;
		timer = musictime;
		linepoint = 0;
	}

	public virtual void Update()
	{
		musictime = musictime + (musicSpeed * Time.deltaTime);
		// Each time musictime gets a full second past the last snapshot, it is stored as a whole
		// number. For example, 3.02 after a snapshot at 2.01 sets musictime1 to 3 and raises
		// ltime.
		if (((musictime - timer) >= 1))
		{
			timer = musictime;
			musictime1 = ((int)(musictime));
			ltime = 1;
		}
		// playerhit 1 moves the life ball right by 0.25 per point of p1at, and 2 moves it left by
		// 0.25 per point of p2at. For example, p1at 3 gives a shift of 0.75.
		if ((playerhit == 1))
		{
			Vector3 position = lifeball.transform.position;
			position.x = position.x + (0.25f * p1at);
			lifeball.transform.position = position;
			playerhit = 0;
		}
		if ((playerhit == 2))
		{
			Vector3 position = lifeball.transform.position;
			position.x = position.x - (0.25f * p2at);
			lifeball.transform.position = position;
			playerhit = 0;
		}
		// These are exact comparisons, so time freezes only when the summed 0.25 steps land
		// exactly on 3 or -3.
		if ((lifeball.transform.position.x == 3))
		{
			Time.timeScale = 0f;
		}
		if ((lifeball.transform.position.x == -3))
		{
			Time.timeScale = 0f;
		}
		// This stays true every frame while musictime1 is 83, so the stop, the record animation
		// and gameover keep being reapplied.
		if ((musictime1 == 83))
		{
			ready.audio.Stop();
			((Animator)record.GetComponent(typeof(Animator))).SetBool("record", true);
			gameover = 1;
		}
	}

	public virtual void OnGUI()
	{
		nt = Time.realtimeSinceStartup;
		// Measured in real time because timeScale is 0. bt is never advanced, so after the first 3
		// seconds, any later return of stop to 0 (resume) reruns this block at once, calls Play
		// again and restores musicSpeed 1.
		if (((stop == 0) && ((nt - bt) >= 3)))
		{
			if (!ready.audio.isPlaying)
			{
				ready.audio.Play();
				musicSpeed = 1;
			}
			Time.timeScale = 1f;
			stop = 1;
		}
		int touchIndex = 0;
		while ((touchIndex < Input.touchCount))
		{
			// Screen.width / 2 is integer division. A touch exactly on that column matches neither
			// half.
			if ((Input.GetTouch(touchIndex).position.x < (Screen.width / 2)))
			{
				ray = Camera.main.ScreenPointToRay(Input.GetTouch(touchIndex).position);
				hits = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 1000f);
				// Nearest last, so the menu checks below read the button in front of the screen.
				System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
				for (int i = 0; i < hits.Length; i++)
				{
					hit = hits[i];
					if (hit.collider.tag == "screen")
					{
						ball.transform.position = hit.point;
					}
				}
			}
			// The right-half hits are left unsorted and only move ball1; the menu checks do not
			// use them.
			if ((Input.GetTouch(touchIndex).position.x > (Screen.width / 2)))
			{
				ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(touchIndex).position);
				hits1 = Physics.RaycastAll(Camera.main.transform.position, ray1.direction, 1000f);
				for (int i = 0; i < hits1.Length; i++)
				{
					hit1 = hits1[i];
					if (hit1.collider.tag == "screen")
					{
						ball1.transform.position = hit1.point;
					}
				}
			}
			touchIndex = (touchIndex + 1);
		}
		// The menu buttons test hit, which only the left-half touch raycast sets; before such a
		// hit there is nothing to test.
		if (hit.collider == null) return;
		if (Input.GetMouseButton(0))
		{
			if ((hit.collider.tag == "gamestop"))
			{
				gamestop2.renderer.enabled = true;
				gamestop1.renderer.enabled = false;
				gamestop2.renderer.enabled = true;
				gamestop1.renderer.enabled = false;
				((Animator)stopmenu.GetComponent(typeof(Animator))).SetBool("stop", true);
				if (ready.audio.isPlaying)
				{
					ready.audio.Pause();
					musicSpeed = 0;
				}
			}
			else
			{
				gamestop1.renderer.enabled = true;
				gamestop2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "stopmenu"))
			{
				menu2.renderer.enabled = true;
				menu1.renderer.enabled = false;
				menu1.audio.Play();
			}
			else
			{
				menu1.renderer.enabled = true;
				menu2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "stopresume"))
			{
				resume2.renderer.enabled = true;
				resume1.renderer.enabled = false;
				resume1.audio.Play();
			}
			else
			{
				resume1.renderer.enabled = true;
				resume2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "stopretry"))
			{
				retry2.renderer.enabled = true;
				retry1.renderer.enabled = false;
				retry1.audio.Play();
			}
			else
			{
				retry1.renderer.enabled = true;
				retry2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "stopsong"))
			{
				song2.renderer.enabled = true;
				song1.renderer.enabled = false;
				song1.audio.Play();
			}
			else
			{
				song1.renderer.enabled = true;
				song2.renderer.enabled = false;
			}
			// gamenext and gameagain act while the button is still held, and each turns off the
			// other's collider before loading its scene.
			if ((hit.collider.tag == "gamenext"))
			{
				gamenext2.renderer.enabled = true;
				gamenext1.renderer.enabled = false;
				gameagain1.collider.enabled = false;
				Application.LoadLevel("song");
			}
			else
			{
				gamenext1.renderer.enabled = true;
				gamenext2.renderer.enabled = false;
			}
			if ((hit.collider.tag == "gameagain"))
			{
				gameagain2.renderer.enabled = true;
				gameagain1.renderer.enabled = false;
				gamenext1.collider.enabled = false;
				Application.LoadLevel("loading1");
			}
			else
			{
				gameagain1.renderer.enabled = true;
				gameagain2.renderer.enabled = false;
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			// On release, every button returns to its idle sprite and collider before the tag
			// checks disable the others for the chosen action.
			retry1.renderer.enabled = true;
			retry2.renderer.enabled = false;
			resume1.renderer.enabled = true;
			resume2.renderer.enabled = false;
			menu1.renderer.enabled = true;
			menu2.renderer.enabled = false;
			song1.renderer.enabled = true;
			song2.renderer.enabled = false;
			gamestop1.renderer.enabled = true;
			gamestop2.renderer.enabled = false;
			gamenext1.renderer.enabled = true;
			gamenext2.renderer.enabled = false;
			gameagain1.renderer.enabled = true;
			gameagain2.renderer.enabled = false;
			retry1.collider.enabled = true;
			song1.collider.enabled = true;
			resume1.collider.enabled = true;
			menu1.collider.enabled = true;
			gamenext1.collider.enabled = true;
			gameagain1.collider.enabled = true;
			if ((hit.collider.tag == "stopsong"))
			{
				retry1.collider.enabled = false;
				resume1.collider.enabled = false;
				menu1.collider.enabled = false;
				Application.LoadLevel("song");
			}
			// Resuming unfreezes time and sets stop to 0, which lets the countdown block restart
			// the paused music.
			if ((hit.collider.tag == "stopresume"))
			{
				retry1.collider.enabled = false;
				song1.collider.enabled = false;
				menu1.collider.enabled = false;
				Time.timeScale = 1f;
				stop = 0;
				((Animator)stopmenu.GetComponent(typeof(Animator))).SetBool("stop", false);
			}
			if ((hit.collider.tag == "stopretry"))
			{
				song1.collider.enabled = false;
				resume1.collider.enabled = false;
				menu1.collider.enabled = false;
			}
			if ((hit.collider.tag == "stopmenu"))
			{
				retry1.collider.enabled = false;
				song1.collider.enabled = false;
				resume1.collider.enabled = false;
				Application.LoadLevel("menu");
			}
		}
	}
}
