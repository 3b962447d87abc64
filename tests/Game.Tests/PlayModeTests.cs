/*
 * Checks the play-mode scripts: touch catches that fill meters and trigger attacks, the line-test
 * bar, moving and lira lines, key notes, long notes and the ep0 ring. Most tests place tagged
 * colliders, step the engine with TouchAt or Press, and read transforms, animator flags, statics
 * and the engine log. Note and Until rebuild and advance key notes, LiraLine wires a liragline
 * with two catching halves, and Ep0Ring sets up a ring with its counters cleared. Grades and
 * combos are static counters (move01.MP, the storymain00 lanes and tallies, rcombo, lcombo,
 * ep0main, combo.eg), so each test sets them before stepping.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayModeTests : Scene
{
	/// <summary>
	/// Only a touch is set here, with no button change.
	/// </summary>
	static void TouchAt(float x, float y, TouchPhase phase = TouchPhase.Moved)
	{
		var p = Pointer(x, y);
		Input.SetTouches(new Touch(p.x, p.y, phase));
	}

	[Fact]
	public void Touch_line_catches_fill_each_meter_and_two_raise_its_attacks()
	{
		Screen();
		var pos = Obj("touch").AddComponent<touchpos>();
		pos.ball = Obj("ball", 0, 7); pos.ball1 = Obj("ball1", 0, 7);
		var meter1 = With<PlayerOneMeter>(Obj("meter1"));
		var meter2 = With<PlayerTwoMeter>(Obj("meter2"));
		var health1 = With<PlayerOneHealthBar>(Obj("health1"));
		var health2 = With<PlayerTwoHealthBar>(Obj("health2"));
		var j = With<Jbody>(Anim(Obj("jbody")).gameObject).GetComponent<Jbody>();
		var t = With<Tbody>(Anim(Obj("tbody")).gameObject).GetComponent<Tbody>();
		Obj("line", -4, 2, -1, tag: "line", size: 1);
		Obj("line", -4, -2, -1, tag: "line", size: 1);
		Obj("line", 4, 2, -1, tag: "line", size: 1);
		Obj("line", 4, -2, -1, tag: "line", size: 1);
		Engine.Step();
		// A began-phase touch on a line doesn't fill the meter. Three steps of a moving touch fill
		// meter1 to 255 and destroy that line.
		TouchAt(-4, 2, TouchPhase.Began);
		Engine.Step();
		Assert.Equal(0f, meter1.transform.localScale.x);
		TouchAt(-4, 2);
		Engine.Run(3);
		Assert.Equal(255f, meter1.transform.localScale.x);
		Assert.Equal(1, Count("destroy line"));
		TouchAt(4, 2);
		Engine.Run(3);
		Assert.Equal(255f, meter2.transform.localScale.x);
		Assert.Equal(2, Count("destroy line"));
		// A second catch on the same side with a full meter empties it, sets the opposing health
		// to 450, and plays T's attack with J's hit. The right side mirrors this with J attacking.
		TouchAt(-4, -2);
		Engine.Run(2);
		Assert.Equal(0f, meter1.transform.localScale.x);
		Assert.Equal(450f, health2.transform.localScale.x);
		Assert.True(t.animator.GetBool("TAT") && j.animator.GetBool("JH"));
		TouchAt(4, -2);
		Engine.Run(2);
		Assert.Equal(450f, health1.transform.localScale.x);
		Assert.True(j.animator.GetBool("JAT") && t.animator.GetBool("TH"));
		// ball1 follows the right-hand touch at z -0.05.
		Assert.Equal(new Vector3(4, -2, -0.05f), pos.ball1.transform.position);
		// After 35 more steps every attack and hit flag is cleared.
		Engine.Run(35);
		Assert.False(j.animator.GetBool("JAT") || j.animator.GetBool("JH") || t.animator.GetBool("TAT") || t.animator.GetBool("TH"));
	}

	[Fact]
	public void Line_test_bar_follows_the_grades_under_the_held_pointer()
	{
		Screen();
		var test = Obj("test").AddComponent<linetest>();
		test.ball = Obj("ball", 0, 7);
		test.healthBar = Obj("bar");
		Obj("good", -4, 0, -1, tag: "good", size: 1);
		Obj("prefect", 0, 0, -1, tag: "prefect", size: 1);
		Obj("miss", 4, 0, -1, tag: "miss", size: 1);
		var line = With<linebeheaver>(Obj("line", 0, 3, -1, tag: "line", size: 1));
		Engine.Step();
		Assert.Equal(0f, test.healthBar.transform.localScale.x);
		// Pressing on good adds 0.1 to the bar and moves the ball there; pressing prefect and then
		// miss leaves the bar at 0.2.
		Press(-4, 0);
		Assert.Equal(0.1f, test.healthBar.transform.localScale.x, 4);
		Assert.Equal(new Vector3(-4, 0, -0.05f), test.ball.transform.position);
		Press(0, 0);
		Press(4, 0);
		Assert.Equal(0.2f, test.healthBar.transform.localScale.x, 4);
		// HandleMiss leaves the line while the ball is elsewhere, and destroys it once the ball
		// has been pressed onto it.
		Engine.Call(line, "HandleMiss");
		Engine.Step();
		Assert.True(line);
		Press(0, 3);
		Engine.Call(line, "HandleMiss");
		Engine.Step();
		Assert.True(line == null);
	}

	[Fact]
	public void Moving_lines_slide_grow_and_go_at_depth_minus_five_and_destroyline_goes_on_a_ball()
	{
		var far = With<linemove>(Obj("far")).GetComponent<linemove>();
		// Both lines start at y 2 with scale 1, far at depth 31 and near at depth 16. After 5
		// steps far is at (-0.3, 1.45, 30.5).
		far.posy = 2; far.StartZ = 31; far.Scale01 = 1;
		var near = With<linemove1>(Obj("near")).GetComponent<linemove1>();
		near.posy = 2; near.StartZ = 16; near.Scale01 = 1;
		var d = Obj("destroyline", 5, 5, size: 1, trigger: true).AddComponent<destroyline>();
		var ball = Obj("ball", 9, 9, tag: "ball", size: 1);
		Engine.Run(5);
		Assert.Equal(new Vector3(-0.3f, 2 - 5.5f * 0.1f, 30.5f), far.transform.position);
		Assert.True(far.transform.localScale.x == 1 && near.transform.localScale.x == 1);
		Engine.Run(16);
		Assert.True(far.transform.localScale.x > 1 && near.transform.localScale.x > 1);
		Assert.True(d);
		// Moving the ball onto destroyline removes it. After 200 more steps near has gone while
		// far stays, and far goes within 160 more.
		ball.transform.position = new Vector3(5, 5, 0);
		Engine.Run(200);
		Assert.True(d == null && near == null && far);
		Engine.Run(160);
		Assert.True(far == null);
	}

	[Fact]
	public void Lira_plays_its_music_spawns_a_line_at_each_second_of_its_list_and_goes_after_the_last()
	{
		var lira = Obj("lira").AddComponent<liraline>();
		lira.ready = With<AudioSource>(Obj("ready"));
		lira.gline = Prefab("gline");
		// After 49 steps the music is playing with no line yet. Within 10 more steps exactly one
		// line appears at one of two heights, and the list ends with 55 lines and lira destroyed.
		Engine.Run(49);
		Assert.True(lira.ready.audio.isPlaying);
		Assert.False(Said("gline(Clone)"));
		Engine.Run(10);
		Assert.Equal(1, Engine.Lines.Count(l => l.Contains("instantiate gline(Clone)")));
		Assert.Contains(Engine.Lines.First(l => l.Contains("instantiate gline(Clone)")).Split(" at ")[1], new[] { "(0.00, 0.02, 0.00)", "(0.00, -0.93, 0.00)" });
		Engine.Run(117 * 50);
		Assert.Equal(55, Engine.Lines.Count(l => l.Contains("instantiate gline(Clone)")));
		Assert.True(lira == null);
	}

	/// <summary>
	/// Builds a liragline with line1 at x = -2 and line2 at x = 2 as trigger halves, each carrying
	/// a liralinehit wired to all parts and the root. ls and lss start at 1.
	/// </summary>
	liragline LiraLine(out GameObject root)
	{
		root = Obj("gline");
		var g = root.AddComponent<liragline>();
		g.line1 = With<Renderer>(Obj("line1", -2, size: 1, trigger: true));
		g.line2 = With<Renderer>(Obj("line2", 2, size: 1, trigger: true));
		g.line3 = With<Renderer>(Obj("line3"));
		g.ls = 1; g.lss = 1;
		foreach (var line in new[] { g.line1, g.line2 })
		{
			var hit = line.AddComponent<liralinehit>();
			hit.gline = root; hit.line1 = g.line1; hit.line2 = g.line2; hit.line3 = g.line3;
		}
		return g;
	}

	[Fact]
	public void Lira_line_grows_then_turns_its_colliders_on_fades_and_goes()
	{
		var g = LiraLine(out var root);
		// After 21 steps the colliders are on, ls is 0, line3 has grown, and line1 has begun to
		// fade. With no ball, the whole line is gone 80 steps later without vibrating.
		Engine.Step();
		Assert.False(g.line1.collider.enabled);
		Engine.Run(21);
		Assert.True(g.line1.collider.enabled && g.line2.collider.enabled);
		Assert.Equal(0f, g.ls);
		Assert.True(g.line3.transform.localScale.y > 0);
		Assert.True(g.line1.renderer.material.color.a < 1);
		Engine.Run(80);
		Assert.True(root == null);
		Assert.False(Said("vibrate"));
	}

	[Fact]
	public void A_held_ball_catches_a_lira_line_and_vibrates_and_the_lira_pointer_follows_touches()
	{
		Screen();
		var main = Obj("main").AddComponent<liramain>();
		main.ball1 = Obj("ball1", 0, 7, tag: "ball", size: 0.3f);
		main.ball2 = Obj("ball2", 0, 7);
		var g = LiraLine(out var root);
		Engine.Step();
		// ball1 starts without a collider. Holding the button and touching line1 after 22 steps
		// turns it on, moves it to the pointer at z -0.05, destroys the line and vibrates.
		Assert.False(main.ball1.collider.enabled);
		Engine.Run(22);
		Input.SetButton(true);
		TouchAt(-2, 0);
		Engine.Run(2);
		Assert.True(main.ball1.collider.enabled);
		Assert.Equal(new Vector3(-2, 0, -0.05f), main.ball1.transform.position);
		Assert.True(root == null && Said("vibrate"));
		// ball2 follows the touch to (1, 5).
		TouchAt(1, 5);
		Engine.Step();
		Assert.Equal(new Vector3(1, 5, -0.05f), main.ball2.transform.position);
	}

	[Fact]
	public void Lira_press_shows_its_lines_on_the_press_ball_and_hides_them_when_the_top_touch_ends_under_two_fingers()
	{
		var press = Obj("press", size: 1, trigger: true).AddComponent<lirapress>();
		press.ball = Obj("ball", 5, 5, size: 1);
		press.bg = Anim(Obj("bg")).gameObject; press.rayms = Anim(Obj("rayms")).gameObject;
		press.line1 = With<Renderer>(Obj("l1")); press.line2 = With<Renderer>(Obj("l2")); press.line3 = With<Renderer>(Obj("l3"));
		var pressball = Obj("pressball", 9, 9, tag: "pressball", size: 1);
		Engine.Step();
		// The lines start transparent, and a began touch at screen y 700 enables the ball
		// collider.
		Assert.Equal(0f, press.line1.renderer.material.color.a);
		Input.SetTouches(new Touch(640, 700, TouchPhase.Began));
		Engine.Step();
		Assert.True(press.ball.collider.enabled);
		Input.SetTouches(new Touch(640, 700, TouchPhase.Moved));
		// With the pressball on the press collider, bg and rayms get "press" and line3 becomes
		// opaque.
		pressball.transform.position = Vector3.zero;
		Engine.Run(2);
		Assert.True(Anim(press.bg).GetBool("press") && Anim(press.rayms).GetBool("press"));
		Assert.Equal(1f, press.line3.renderer.material.color.a);
		Assert.True(press.ball.collider.enabled);
		pressball.transform.position = new Vector3(9, 9, 0);
		// A lone touch at y 100 ending keeps the collider on. When two touches are down and the
		// one at y 700 ends, the collider goes off, press clears, and line2 is transparent again.
		Input.SetTouches(new Touch(640, 100, TouchPhase.Ended));
		Engine.Step();
		Assert.True(press.ball.collider.enabled);
		Input.SetTouches(new Touch(640, 100, TouchPhase.Moved), new Touch(640, 700, TouchPhase.Ended));
		Engine.Step();
		Assert.False(press.ball.collider.enabled || Anim(press.bg).GetBool("press"));
		Assert.Equal(0f, press.line2.renderer.material.color.a);
	}

	/// <summary>Runs until the note is within the depth, or gone.</summary>
	static void Until(GameObject note, float z)
	{
		while (note && note.transform.position.z > z) Engine.Step();
	}

	/// <summary>
	/// Resets the engine so each note starts in a fresh scene, adds the note script to a rendered
	/// object, and steps once.
	/// </summary>
	static GameObject Note(Type note)
	{
		Engine.Reset();
		var o = With<Renderer>(Obj("note"));
		o.AddComponent(note);
		Engine.Step();
		return o;
	}

	[Theory]
	[InlineData(typeof(move01), "Z", 1)]
	[InlineData(typeof(move01), "U", 2)]
	[InlineData(typeof(moveB0), "Z", 1)]
	[InlineData(typeof(moveB1), "Z", 1)]
	[InlineData(typeof(moveB2), "Z", 1)]
	[InlineData(typeof(moveB3), "Z", 1)]
	[InlineData(typeof(moveB4), "Z", 1)]
	[InlineData(typeof(moveG1), "U", 2)]
	[InlineData(typeof(moveG2), "Z", 1)]
	[InlineData(typeof(moveG3), "U", 2)]
	[InlineData(typeof(moveG4), "Z", 1)]
	[InlineData(typeof(moveG5), "U", 2)]
	[InlineData(typeof(moveR0), "U", 2)]
	[InlineData(typeof(moveR1), "U", 2)]
	[InlineData(typeof(moveR2), "U", 2)]
	[InlineData(typeof(moveR3), "U", 2)]
	public void A_key_note_scores_in_its_window_misses_early_and_goes_past_zero(Type note, string key, int mp)
	{
		var key1 = (KeyCode)Enum.Parse(typeof(KeyCode), key);
		var wrong = key1 == KeyCode.Z ? KeyCode.U : KeyCode.Z;
		// move01 and the moveG notes skip the wrong-key check below.
		bool both = note == typeof(move01) || note.Name.StartsWith("moveG");
		move01.MP = 0;
		var o = Note(note);
		// A note begins at z 4.9 or deeper and is shown only once it is nearer than 5.
		Assert.True(o.transform.position.z >= 4.9f);
		Assert.Equal(o.transform.position.z < 5, o.renderer.enabled);
		Until(o, 4.9f);
		Assert.True(o.renderer.enabled);
		// By z 0.5 the note's red is 1 and its z scale is 1. Its key scores there: the note is
		// destroyed, "you got the point" is logged, and MP is set to mp, while the wrong key
		// leaves the note in place.
		Until(o, 0.5f);
		Assert.Equal(1f, o.renderer.material.color.r);
		Assert.Equal(1f, o.transform.localScale.z);
		if (!both)
		{
			Input.PressKey(wrong);
			Engine.Step();
			Assert.True(o);
		}
		Input.PressKey(key1);
		Engine.Step();
		Assert.True(o == null && Said("you got the point"));
		Assert.Equal(mp, move01.MP);

		// The same key pressed at z 1.5 is too early and logs the miss message.
		o = Note(note);
		Until(o, 1.5f);
		Input.PressKey(key1);
		Engine.Step();
		Assert.True(o == null && Said("you didn't get the point"));

		// A note left alone passes below -1 and is destroyed without either message.
		o = Note(note);
		Until(o, -1);
		Assert.True(o == null);
		Assert.False(Said("you got the point") || Said("you didn't get the point"));
	}

	/// <summary>
	/// The number of frames held on the note sets the grade: 44 is prefect, 37 good, 30 bad and 10
	/// miss.
	/// </summary>
	[Theory]
	[InlineData(typeof(longpoint1), 44, "prefect", "area1", 2, "rhit")]
	[InlineData(typeof(longpoint2), 37, "good", "area2", 2, "rhit")]
	[InlineData(typeof(longpoint3), 30, "bad", "area3", 1, "rhit")]
	[InlineData(typeof(longpoint4), 10, "miss", "area4", -1, "lmiss")]
	[InlineData(typeof(longpoint5), 44, "prefect", "area5", 2, "lhit")]
	[InlineData(typeof(longpoint6), 30, "bad", "area6", 1, "lhit")]
	public void A_long_note_grades_the_time_held_on_release(Type note, int frames, string effect, string lane, int count, string tally)
	{
		PointerBall();
		var o = Obj("long", 2, 0, size: 1, trigger: true);
		var s = o.AddComponent(note);
		foreach (var f in new[] { "miss", "bad", "good", "prefect", "fire" }) note.GetField(f).SetValue(s, Prefab(f));
		// Clears every storymain00 counter through reflection and starts both combos at 5.
		foreach (var f in new[] { "area1", "area2", "area3", "area4", "area5", "area6", "rhit", "rmiss", "lhit", "lmiss" }) typeof(storymain00).GetField(f).SetValue(null, 0);
		rcombo.gz = lcombo.gy = 5;
		Engine.Step();
		for (int i = 0; i < frames; i++) Press(2, 0);
		// The 40 steps off the note don't count toward the hold: 10 frames plus 40 would pass 44,
		// yet the grade stays miss. Returning to the note spawns no second fire.
		for (int i = 0; i < 40; i++) Press(9, 0);
		Press(2, 0);
		Press(2, 0);
		Assert.Equal(1, Engine.Lines.Count(l => l.Contains("instantiate fire(Clone)")));
		Release();
		Assert.True(Engine.Lines.Exists(l => l.Contains("instantiate " + effect + "(Clone)")));
		Assert.True(Said("destroy fire(Clone)") && o == null);
		// Release adds count to the lane (-1 for a miss) and one to the tally. The combo on the
		// note's side goes from 5 to 6 on a count of 2 and drops to 0 otherwise, while the other
		// side stays at 5.
		Assert.Equal(count, (int)typeof(storymain00).GetField(lane).GetValue(null));
		Assert.Equal(1, (int)typeof(storymain00).GetField(tally).GetValue(null));
		bool right = note == typeof(longpoint1) || note == typeof(longpoint2) || note == typeof(longpoint3);
		Assert.Equal(count == 2 ? 6 : 0, right ? rcombo.gz : lcombo.gy);
		Assert.Equal(5, right ? lcombo.gy : rcombo.gz);
	}

	/// <summary>
	/// Sets up a ring whose object is also its own animator, with grade prefabs, the ep0main
	/// counters at 0 and combo.eg at 3.
	/// </summary>
	newpoint1 Ep0Ring()
	{
		PointerBall();
		var o = Anim(Obj("ring", 2, 0, size: 1, trigger: true)).gameObject;
		var p = o.AddComponent<newpoint1>();
		p.ring = o;
		p.miss = Prefab("miss"); p.bad = Prefab("bad"); p.good = Prefab("good"); p.prefect = Prefab("prefect");
		ep0main.area1 = ep0main.bad = ep0main.good = ep0main.prefect = ep0main.miss = 0;
		combo.eg = 3;
		return p;
	}

	/// <summary>
	/// The press lands at the given step and is graded three steps later. At step 10 only the
	/// ring's miss flag is set, area1 stays 0 and eg stays 3; 30 is bad and resets eg to 0; 40 is
	/// good and 49 is prefect, and both raise eg to 4.
	/// </summary>
	[Theory]
	[InlineData(10, null, 3)]
	[InlineData(30, "bad", 0)]
	[InlineData(40, "good", 4)]
	[InlineData(49, "prefect", 4)]
	public void Ep0_ring_grades_the_ball_by_seconds_since_its_start(int frame, string grade, int eg)
	{
		var p = Ep0Ring();
		Engine.Run(frame - 1);
		Press(2, 0);
		Engine.Run(3);
		Assert.Equal(grade == null, Anim(p.ring).GetBool("miss"));
		Assert.Equal(grade == null ? 0 : 1, ep0main.area1);
		Assert.Equal(eg, combo.eg);
		if (grade == null) return;
		Assert.Equal(1, (int)typeof(ep0main).GetField(grade).GetValue(null));
		// The grade appears at (7.50, -1.70), and the ring's collider is turned off.
		Assert.Equal(1, Engine.Lines.Count(l => l.Contains("instantiate " + grade + "(Clone) at (7.50, -1.70, 0.00)")));
		Assert.False(p.ring.collider.enabled);
	}

	[Fact]
	public void Ep0_ring_timeout_miss_and_end()
	{
		var p = Ep0Ring();
		Engine.Step();
		// pmiss counts a miss: area1 becomes -1, miss becomes 1, eg becomes 0, and the miss prefab
		// appears at the grade point. destroy removes the ring by the next step.
		Engine.Call(p.gameObject, "pmiss");
		Assert.Equal(-1, ep0main.area1);
		Assert.Equal(1, ep0main.miss);
		Assert.Equal(0, combo.eg);
		Assert.True(Said("instantiate miss(Clone) at (7.50, -1.70, 0.00)"));
		Engine.Call(p.gameObject, "destroy");
		Engine.Step();
		Assert.True(p == null);
	}
}
