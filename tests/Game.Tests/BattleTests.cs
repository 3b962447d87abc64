/*
 * Drives the two ring battles, battlemain02 and battlemain00, and their helper scripts frame by
 * frame through Engine, and checks the results through the game's statics, object state and the
 * log lines that Said and Count read. RingBattle and Battle00 wire up a battle's balls, bars, stop
 * menu and hit prefabs. Ring adds a ring whose script gets its parts and effect prefabs by
 * reflection, and it reuses the hit prefab that RingBattle stored, so it must come after
 * RingBattle. TouchFrom schedules touches by frame number, so each ring's grade is checked against
 * the frame on which the ball first moves onto it.
 */
using System;
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
	/// <summary>
	/// Holds the lefthit prefab of the latest RingBattle. Ring hands it to every ring, left or
	/// right, so a ring made before RingBattle gets null.
	/// </summary>
	GameObject hit;

	/// <summary>battlemain02 with its four balls, bars, stop button and effects.</summary>
	battlemain02 RingBattle()
	{
		Screen();
		var main = Obj("battle").AddComponent<battlemain02>();
		// The four balls start parked at (0, 7), and the touch tests expect an idle ball back at
		// that spot.
		main.ball = Obj("ball", 0, 7, tag: "ball", size: 0.5f);
		main.ball1 = Obj("ball1", 0, 7, tag: "ball", size: 0.5f);
		main.ball2 = Obj("ball2", 0, 7, tag: "ball", size: 0.5f);
		main.ball3 = Obj("ball3", 0, 7, tag: "ball", size: 0.5f);
		var bars = Anim(Obj("bars"));
		// One animated object stands in for all eight lane bars.
		main.area1animation = main.area2animation = main.area3animation = main.area4animation = bars;
		main.area5animation = main.area6animation = main.area7animation = main.area8animation = bars;
		main.HealthBarLeft = Obj("left"); main.HealthBarRight = Obj("right");
		main.HealthBarLeftBack = Obj("leftback"); main.HealthBarRightBack = Obj("rightback");
		main.stopmenu = Prefab("stopmenu");
		// The stop button is a trigger of size 1 at (9, -6), the point the stop-button test
		// touches.
		main.stopbutton = Obj("stop", 9, -6, size: 1, trigger: true);
		main.ready = Anim(Obj("ready"));
		main.lefthit = hit = Prefab("lefthit");
		main.righthit = Prefab("righthit");
		return main;
	}

	/// <summary>A ring of the given script at (x, y): its left part holds the script and the trigger.</summary>
	Component Ring(Type script, float x, float y)
	{
		// The left part is the large trigger (size 1.5) that the ball reaches, and the right part
		// is a small solid box (size 0.1).
		var ring = Obj("ring", x, y);
		var left = Obj("leftring", x, y, size: 1.5f, trigger: true);
		var right = Obj("rightring", x, y, size: 0.1f);
		left.transform.parent = right.transform.parent = ring.transform;
		Anim(left); Anim(right);
		var p = left.AddComponent(script);
		// The ring, leftring and rightring fields get the parts just made, and lefthit gets the
		// battle's hit prefab. Every other field gets a new prefab named after the field, so an
		// effect appears in the log as, for example, "prefect(Clone)".
		foreach (var f in new[] { "ring", "leftring", "rightring", "miss", "BadEffect", "good", "prefect", "lefthit" })
			script.GetField(f).SetValue(p, f == "ring" ? ring : f == "leftring" ? left : f == "rightring" ? right : f == "lefthit" ? hit : Prefab(f));
		return p;
	}

	/// <summary>Touch 0 lands at (x, y) on the given frame, moving from the next; a touch on its Began frame moves no ball.</summary>
	static void TouchFrom(int frame, float x, float y, int frames = 3)
	{
		// Runs up to the frame before the given one. For frame 49 the Began touch falls on frame
		// 49, and with the default of three, the Moved frames that move the ball are 50, 51 and
		// 52.
		Engine.Run(frame - 1 - Engine.frame);
		var p = Pointer(x, y);
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Began));
		Engine.Step();
		// Touches persist until they are replaced, so this Moved touch holds through the whole run
		// below.
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Moved));
		Engine.Run(frames);
	}

	[Fact]
	public void A_touch_that_brings_a_ball_onto_a_ring_a_second_after_its_start_is_perfect()
	{
		var main = RingBattle();
		var left = Ring(typeof(battle2lpoint1), -8.83f, 4.14f).gameObject;
		// The touch begins on frame 49, so the ball first moves onto the ring on frame 50.
		TouchFrom(49, -8.83f, 4.14f);
		Assert.Equal(1, battlemain02.lprefect);
		Assert.True(Said("instantiate prefect(Clone) at (-8.83, 4.14, 0.00)"));
		// The hit appears at x 0 on the ring's height, and the graded landing switches the ring's
		// trigger off.
		Assert.True(Said("instantiate lefthit(Clone) at (0.00, 4.14, 0.00)"));
		Assert.False(left.collider.enabled);
		// With no touches left, the ball goes back to its parked spot at (0, 7, 0).
		Input.SetTouches();
		Engine.Step();
		Assert.Equal(new Vector3(0, 7, 0), main.ball.transform.position);
	}

	[Theory]
	[InlineData(typeof(battle2lpoint1), 4.14f, 10, null, "area1", 1, null)]
	[InlineData(typeof(battle2lpoint2), 1.43f, 30, "BadEffect", "area6", 0, "lbad")]
	[InlineData(typeof(battle2lpoint3), -1.37f, 40, "good", "area7", 1, "lgood")]
	[InlineData(typeof(battle2lpoint4), -4.22f, 50, "prefect", "area8", 1, "lprefect")]
	[InlineData(typeof(battle2rpoint4), -4.22f, 40, "good", "area4", 1, "rgood")]
	public void Rings_grade_the_contact_by_seconds_since_their_start(Type script, float y, int frame, string effect, string lane, int count, string tally)
	{
		RingBattle();
		// battle2rpoint4 is the only right-side ring, placed at x 8.83; the rest sit at x -8.83.
		float x = script == typeof(battle2rpoint4) ? 8.83f : -8.83f;
		var p = Ring(script, x, y);
		// The touch begins one frame early and moves for two frames, so the ball first reaches the
		// ring on the row's frame. battle2lpoint1 at frame 10 only counts area1, while the rows at
		// frames 30, 40 and 50 grade bad, good and perfect.
		TouchFrom(frame - 1, x, y, 2);
		// count is the expected value of the lane's static counter, and tally, when given, names a
		// static that must reach 1.
		Assert.Equal(count, (int)typeof(battlemain02).GetField(lane).GetValue(null));
		if (tally != null) Assert.Equal(1, (int)typeof(battlemain02).GetField(tally).GetValue(null));
		// An effect clone appears at the ring's spot exactly when the row names an effect, so a
		// contact at frame 10 leaves none.
		Assert.Equal(effect != null, Engine.Lines.Exists(l => l.Contains("(Clone) at (" + x.ToString("0.00") + ", " + y.ToString("0.00"))));
		if (effect != null) Assert.True(Said("instantiate " + effect + "(Clone) at (" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", 0.00)"));
		bool landed = effect == "good" || effect == "prefect";
		// Only good and perfect contacts land. Each one spawns lefthit, even from the right ring,
		// because Ring gives every ring the left prefab, and each switches the ring's trigger off;
		// a bad contact leaves the trigger on.
		Assert.Equal(landed, Said("instantiate lefthit(Clone) at (0.00, " + y.ToString("0.00") + ", 0.00)"));
		Assert.Equal(!landed, p.collider.enabled);
	}

	[Theory]
	[InlineData(9)]
	[InlineData(29)]
	public void A_ring_missed_or_hit_badly_grades_a_later_contact_at_its_own_time(int first)
	{
		RingBattle();
		var p = Ring(typeof(battle2lpoint4), -8.83f, -4.22f);
		// The first contact falls on frame 10 or 30, a miss or a bad hit, and neither one closes
		// the ring.
		TouchFrom(first, -8.83f, -4.22f, 2);
		// Clearing the touches for one frame ends the first touch, so the next touch starts with a
		// fresh Began.
		Input.SetTouches();
		Engine.Step();
		// This contact falls on frame 40, which battle2lpoint4 grades good by its own time.
		TouchFrom(39, -8.83f, -4.22f, 2);
		Assert.Equal(1, battlemain02.lgood);
		Assert.False(p.collider.enabled);
	}

	[Fact]
	public void Ring_events_count_a_timeout_miss_close_the_ring_and_remove_it()
	{
		RingBattle();
		var p = Ring(typeof(battle2lpoint1), -8.83f, 4.14f);
		var r = Ring(typeof(battle2rpoint4), 8.83f, -4.22f);
		Engine.Step();
		// The lanes start at 2 so that the drop of one from each pmiss shows. battle2lpoint1
		// lowers area5 and battle2rpoint4 lowers area4, and each adds one to its side's miss
		// tally.
		battlemain02.area5 = battlemain02.area4 = 2;
		Engine.Call(p.gameObject, "pmiss");
		Engine.Call(r.gameObject, "pmiss");
		Assert.Equal(1, battlemain02.area5);
		Assert.Equal(1, battlemain02.area4);
		Assert.Equal(1, battlemain02.lmiss);
		Assert.Equal(1, battlemain02.rmiss);
		Assert.True(Said("instantiate miss(Clone) at (-8.83, 4.14, 0.00)") && Said("instantiate miss(Clone) at (8.83, -4.22, 0.00)"));
		// After canhit and close, the ring's trigger is off. The destroy event takes the object
		// named ring, so after a frame the left script compares equal to null while the right ring
		// stays alive.
		Engine.Call(p.gameObject, "canhit");
		Engine.Call(p.gameObject, "close");
		Assert.False(p.collider.enabled);
		Engine.Call(p.gameObject, "destroy");
		Engine.Step();
		Assert.True(p == null && r && Said("destroy ring"));
	}

	[Theory]
	[InlineData(typeof(battlesp9), 4.14f, true)]
	[InlineData(typeof(battlesp10), 1.43f, true)]
	[InlineData(typeof(battlesp11), -1.37f, true)]
	[InlineData(typeof(battlesp12), -4.22f, true)]
	[InlineData(typeof(battlesp13), 4.14f, false)]
	[InlineData(typeof(battlesp14), 1.43f, false)]
	[InlineData(typeof(battlesp15), -1.37f, false)]
	[InlineData(typeof(battlesp16), -4.22f, false)]
	public void A_lane_counter_over_three_swings_health_with_a_hit_on_its_lane(Type sp, float y, bool left)
	{
		var main = RingBattle();
		var o = Obj("sp");
		o.AddComponent(sp);
		Engine.Step();
		// ActivateArea runs after a first frame, and one more frame applies it. battlesp9 to
		// battlesp12 move health by 0.05 toward the left and spawn lefthit at their lane's height;
		// battlesp13 to battlesp16 do the reverse.
		Engine.Call(o, "ActivateArea");
		Engine.Step();
		Assert.Equal(left ? 1.05f : 0.95f, battlemain02.HealthLeft, 4);
		Assert.Equal(left ? 0.95f : 1.05f, battlemain02.HealthRight, 4);
		Assert.True(Said("instantiate " + (left ? "lefthit" : "righthit") + "(Clone) at (0.00, " + y.ToString("0.00") + ", 0.00)"));
		// One more frame scales the left bar and the right back bar to the new health values.
		Engine.Step();
		Assert.Equal(battlemain02.HealthLeft, main.HealthBarLeft.transform.localScale.x);
		Assert.Equal(battlemain02.HealthRight, main.HealthBarRightBack.transform.localScale.x);
	}

	[Fact]
	public void Health_stays_within_zero_and_two_and_counters_not_below_zero()
	{
		RingBattle();
		Engine.Step();
		// Each health value sits 0.02 inside a bound, area2 is over three and area3 is below zero.
		// After one frame, the asserts expect exactly 2, exactly 0 and area3 raised to 0.
		battlemain02.HealthLeft = 1.98f;
		battlemain02.HealthRight = 0.02f;
		battlemain02.area2 = 4;
		battlemain02.area3 = -2;
		Engine.Step();
		Assert.Equal(2f, battlemain02.HealthLeft);
		Assert.Equal(0f, battlemain02.HealthRight);
		Assert.Equal(0, battlemain02.area3);
	}

	[Fact]
	public void Each_touch_moves_its_own_ball_and_idle_balls_are_parked()
	{
		var main = RingBattle();
		Engine.Step();
		Vector3 a = Pointer(-4, 2), b = Pointer(4, -2);
		// Touch 0 is already moving, so it puts ball at its point with z -0.05. Touch 1 is only
		// beginning, so ball1 stays parked.
		Input.SetTouches(new Touch(a.x, a.y, TouchPhase.Moved), new Touch(b.x, b.y, TouchPhase.Began));
		Engine.Step();
		Assert.Equal(new Vector3(-4, 2, -0.05f), main.ball.transform.position);
		Assert.Equal(new Vector3(0, 7, 0), main.ball1.transform.position);
		// Once touch 1 moves, ball1 follows it, while ball2, which has no touch, stays parked.
		Input.SetTouches(new Touch(a.x, a.y, TouchPhase.Moved), new Touch(b.x, b.y, TouchPhase.Moved));
		Engine.Step();
		Assert.Equal(new Vector3(4, -2, -0.05f), main.ball1.transform.position);
		Assert.Equal(new Vector3(0, 7, 0), main.ball2.transform.position);
	}

	[Fact]
	public void The_stop_button_held_opens_one_stop_menu()
	{
		var main = RingBattle();
		// battle2stop sits on the stop button and shares the battle's stopmenu prefab.
		var stop = main.stopbutton.AddComponent<battle2stop>();
		stop.stopmenu = main.stopmenu;
		Engine.Step();
		Assert.False(battlemain02.paused);
		var p = Pointer(9, -6);
		// The button is held and a touch stays on the stop button for five Moved frames, yet only
		// one stopmenu is made and the button's collider goes off.
		Input.SetButton(true);
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Began));
		Engine.Step();
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Moved));
		Engine.Run(5);
		Assert.True(battlemain02.paused && battle2stop.stoppress);
		Assert.Equal(1, Count("instantiate stopmenu(Clone) at (0.00, 0.00, 0.00)"));
		Assert.False(main.stopbutton.collider.enabled);
	}

	[Fact]
	public void Leaving_the_app_pauses_both_ring_battles_with_the_stop_menu()
	{
		var main = RingBattle();
		Engine.Step();
		// Gaining focus does not pause. A pause event followed by a loss of focus together open a
		// single menu and set the ready animator's stop flag.
		Engine.Focus(true);
		Assert.False(battlemain02.paused);
		Engine.Pause(true);
		Engine.Focus(false);
		Assert.True(battlemain02.paused && main.ready.GetBool("stop") && !main.stopbutton.collider.enabled);
		Assert.Equal(1, Count("instantiate stopmenu(Clone) at (0.00, 0.00, 0.00)"));

		// Count expects one menu again after the reset, for the fresh battlemain00 scene.
		Engine.Reset();
		var old = Battle00();
		Engine.Step();
		Engine.Pause(false);
		Assert.False(battlemain00.paused);
		// Here a loss of focus alone pauses, and the pause event that follows adds no second menu.
		Engine.Focus(false);
		Assert.True(battlemain00.paused && old.ready.GetBool("stop") && !old.stopbutton.collider.enabled);
		Engine.Pause(true);
		Assert.Equal(1, Count("instantiate stopmenu(Clone) at (0.00, 0.00, 0.00)"));
		// With the menu destroyed and end set, a new pause event opens no menu, so the count stays
		// at one.
		UnityEngine.Object.Destroy(GameObject.Find("stopmenu(Clone)"));
		Engine.Step();
		battlemain00.end = true;
		Engine.Pause(true);
		Assert.Equal(1, Count("instantiate stopmenu(Clone) at (0.00, 0.00, 0.00)"));
	}

	[Fact]
	public void Ready_events_set_the_time_scale()
	{
		var o = With<ready>(Obj("ready"));
		Engine.Step();
		// StopTime sets timeScale to 0, and the next frame's deltaTime reads 0. reseum and start
		// each restore 1, and start does so even from a scale of 0 set directly.
		Engine.Call(o, "StopTime");
		Assert.Equal(0f, Time.timeScale);
		Engine.Step();
		Assert.Equal(0f, Time.deltaTime);
		Engine.Call(o, "reseum");
		Assert.Equal(1f, Time.timeScale);
		Time.timeScale = 0;
		Engine.Call(o, "start");
		Assert.Equal(1f, Time.timeScale);
	}

	battle1result Result()
	{
		var r = Obj("result").AddComponent<battle1result>();
		// Each public field that battle1result declares gets a value: a GUIText field gets an
		// object of that name holding a GUIText, and any other field gets a prefab of that name,
		// so the win effects log under the field names.
		foreach (var f in typeof(battle1result).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
			f.SetValue(r, f.FieldType == typeof(GUIText) ? (object)With<GUIText>(Obj(f.Name)).guiText : Prefab(f.Name));
		return r;
	}

	[Fact]
	public void The_result_shows_the_tallies_of_the_battle_and_the_winner()
	{
		RingBattle();
		var r = Result();
		var p = Ring(typeof(battle2lpoint1), -8.83f, 4.14f);
		// This is the same perfect contact as in the first test, landing on frame 50.
		TouchFrom(49, -8.83f, 4.14f);
		// The texts hold a single space until the result event fills each one with a space and its
		// count.
		Assert.Equal(" ", r.LeftPrefectText.text);
		Engine.Call(r.gameObject, "result");
		Assert.Equal(" 1", r.LeftPrefectText.text);
		Assert.Equal(" 1", r.RightMissText.text);
		Assert.Equal(" 0", r.LeftGoodText.text);
		// With health as the battle left it, this call spawns LeftWinEffect at (0, -3.45). Once
		// left health is set to 1.05, the next call spawns RightWinEffect.
		Engine.Call(r.gameObject, "ShowWinEffect");
		Assert.True(Said("instantiate LeftWinEffect(Clone) at (0.00, -3.45, 0.00)"));
		battlemain02.HealthLeft = 1.05f;
		Engine.Call(r.gameObject, "ShowWinEffect");
		Assert.True(Said("instantiate RightWinEffect(Clone) at (0.00, -3.45, 0.00)"));
	}

	battlemain00 Battle00()
	{
		Screen();
		var main = Obj("battle").AddComponent<battlemain00>();
		main.ball = Obj("ball", 0, 7, tag: "ball", size: 0.5f);
		// Only the first ball has a tag and a collider here.
		main.ball1 = Obj("ball1", 0, 7); main.ball2 = Obj("ball2", 0, 7); main.ball3 = Obj("ball3", 0, 7);
		var bars = Anim(Obj("bars"));
		main.area1animation = main.area2animation = main.area3animation = main.area4animation = bars;
		main.area5animation = main.area6animation = main.area7animation = main.area8animation = bars;
		// battlemain00 has four HP bars where battlemain02 has two health bars and their backs.
		main.FirstHpBar = Obj("first"); main.SecondHpBar = Obj("second"); main.ThirdHpBar = Obj("third"); main.FourthHpBar = Obj("fourth");
		main.stopmenu = Prefab("stopmenu");
		main.stopbutton = Obj("stop", 9, -6, size: 1, trigger: true);
		main.ready = Anim(Obj("ready"));
		main.lefthit = Prefab("lefthit");
		main.righthit = Prefab("righthit");
		return main;
	}

	[Fact]
	public void Battlemain00_runs_its_own_lanes_bars_and_balls()
	{
		var main = Battle00();
		Engine.Step();
		// The two lanes over three give one hit each, at heights -4.22 and -1.37, one for each
		// side. In the same frame area2, which is below zero, is raised to 0.
		battlemain00.area4 = 4;
		battlemain00.area7 = 4;
		battlemain00.area2 = -1;
		var p = Pointer(3, 1);
		// A touch that is already in Moved puts the ball at its point in the first frame.
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Moved));
		Engine.Step();
		Assert.True(Said("instantiate lefthit(Clone) at (0.00, -4.22, 0.00)") && Said("instantiate righthit(Clone) at (0.00, -1.37, 0.00)"));
		Assert.Equal(1f, battlemain00.FirstHpScale, 4);
		Assert.Equal(0, battlemain00.area2);
		Assert.Equal(1f, main.ThirdHpBar.transform.localScale.x, 4);
		Assert.Equal(new Vector3(3, 1, -0.05f), main.ball.transform.position);
		// A FirstHpScale above 2 is cut back to 2 by the next frame.
		battlemain00.FirstHpScale = 2.5f;
		Engine.Step();
		Assert.Equal(2f, battlemain00.FirstHpScale);
	}
}
