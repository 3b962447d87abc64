/*
 * Tests the tutorial scripts by building small scenes in code, stepping the engine frame by frame
 * and checking the log lines, animator flags and static state that each script leaves behind. Most
 * tests get a pointer and ball from PointerBall(), put a trigger object at (2, 0) and hold the
 * pointer there for set frame counts with HoldFrom, Press and Release. Several scripts share the
 * static teachtxt.Step and ShowText, so tests set them directly to start mid-tutorial. Theories
 * map frame counts to the grade effect each script instantiates.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests : Scene
{
	[Fact]
	public void Teachmain_ball_follows_the_held_pointer_onto_the_screen()
	{
		Screen();
		var ball = Obj("ball", 0, 7, tag: "ball", size: 0.5f);
		// The ball is wired to teachmain before the first Step, so the first frame already sees it
		// with its collider off while no pointer is held.
		With<teachmain>(Obj("main")).GetComponent<teachmain>().ball = ball;
		Engine.Step();
		Assert.False(ball.collider.enabled);
		Input.SetMouse(Pointer(3, -2), true);
		Engine.Step();
		Assert.True(ball.collider.enabled);
		// The ball lands on the pointer's x and y, and its z is set to -0.05.
		Assert.Equal(new Vector3(3, -2, -0.05f), ball.transform.position);
		Input.SetButton(false);
		Engine.Step();
		Assert.False(ball.collider.enabled);
	}

	[Fact]
	public void Captions_go_a_step_a_press_with_their_demo_objects_and_wait_at_six_and_eight()
	{
		var o = With<GUIText>(Obj("caption"));
		var txt = o.AddComponent<teachtxt>();
		// These fields are set by reflection from one name list, so each field gets a prefab named
		// after it and the log lines below can be matched by that name.
		foreach (var f in new[] { "pointin", "pointmiss", "point", "SpiritPrefab", "SpiritWavePrefab", "SpiritStreakPrefab", "SpiritMaxPrefab", "longpoint", "longpoint1", "creck", "creck1", "creck2", "chosemenu", "bonus" })
			typeof(teachtxt).GetField(f).SetValue(txt, Prefab(f));
		txt.TitleLabel = With<GUIText>(Obj("title")).guiText;
		txt.SubtitleLabel = With<GUIText>(Obj("subtitle")).guiText;
		txt.press = Anim(Obj("pressin"));
		Obj("press").AddComponent<press2>().press = Anim(Obj("pressed")).gameObject;
		Engine.Step();
		// The first Step alone sets the pressin flag on the caption's press animator.
		Assert.True(txt.press.GetBool("pressin"));
		Click();
		Assert.Equal(2, teachtxt.Step);
		Click();
		Assert.True(Said("instantiate pointin(Clone) at (4.53, -2.00, 0.00)"));
		Click();
		Assert.True(Said("destroy pointin(Clone)"));
		Click();
		Click();
		Assert.True(Said("destroy pointmiss(Clone)") && Said("instantiate point(Clone) at (4.53, -2.00, 0.00)"));
		Click();
		Assert.Equal(6, teachtxt.Step);
		// Step 7 and ShowText are set by hand here because the Tap_target theory shows a graded
		// tap moving the caption from 6 to 7.
		teachtxt.Step = 7;
		teachtxt.ShowText = true;
		Engine.Step();
		Assert.True(Said("instantiate longpoint(Clone) at (1.99, -3.45, 0.00)"));
		Click();
		Click();
		Assert.Equal(8, teachtxt.Step);
		// Step 9 stands in for a graded hold note, which the Hold_note theory shows moving 8 to 9.
		teachtxt.Step = 9;
		teachtxt.ShowText = true;
		Engine.Step();
		Assert.True(Said("destroy longpoint1(Clone)"));
		var shown = Engine.Lines.Count(l => l.Contains("] caption text = "));
		for (int step = 10; step <= 21; step++) Click();
		Assert.True(Said("instantiate SpiritWavePrefab(Clone) at (4.58, -2.00, 0.00)") && Said("instantiate bonus(Clone) at (0.00, -4.20, 0.00)"));
		Assert.True(Said("instantiate creck(Clone) at (0.00, 1.80, 0.00)") && Said("instantiate creck2(Clone) at (0.00, 2.42, 0.00)"));
		Assert.True(Engine.Lines.Count(l => l.Contains("] caption text = ")) - shown <= 12);
		Click();
		Assert.Equal(22, teachtxt.Step);
		Assert.True(Said("instantiate chosemenu(Clone) at (0.00, 0.00, 0.00)"));
		Assert.Equal(" ", o.guiText.text);
		Assert.Equal(1, Count("pressed animator press = True"));
		Engine.Call(GameObject.Find("press"), "reset");
		Assert.False(Anim(GameObject.Find("pressed")).GetBool("press"));
	}

	[Fact]
	public void Point_press_presses_on_the_ball_and_its_end_goes_to_step_four()
	{
		PointerBall();
		var p = Obj("pointpress", 2, 0, size: 1, trigger: true).AddComponent<pointpress>();
		p.point = Anim(Obj("point"));
		Engine.Step();
		Press(2, 0);
		Press(2, 0);
		Assert.True(p.point.GetBool("press"));
		teachtxt.ShowText = false;
		// ShowText is cleared first so the assert can show that the destroy event turns it back on
		// along with moving to step 4.
		Engine.Call(p.gameObject, "destroy");
		Engine.Step();
		Assert.Equal(4, teachtxt.Step);
		Assert.True(teachtxt.ShowText && p == null);
	}

	/// <summary>Holds the pointer over (x, y) from the given frame, for the given frames.</summary>
	static void HoldFrom(int frame, float x, float y, int frames)
	{
		// Runs to one frame short of the given frame so the first Press lands on it; from frame 0
		// with frame 10 it runs 9 frames.
		Engine.Run(frame - 1 - Engine.frame);
		for (int i = 0; i < frames; i++) Press(x, y);
	}

	teachpoint Target()
	{
		PointerBall();
		var t = Obj("target", 2, 0, size: 1, trigger: true).AddComponent<teachpoint>();
		t.ring = Anim(Obj("ring", 2, 0, size: 1)).gameObject;
		// The target gets four effect prefabs, and the theory and miss tests below look for their
		// clones in the log.
		t.miss = Prefab("miss"); t.BadEffect = Prefab("bad"); t.good = Prefab("good"); t.prefect = Prefab("perfect");
		return t;
	}

	[Theory]
	[InlineData(10, null)]
	[InlineData(30, "bad")]
	[InlineData(40, "good")]
	[InlineData(49, "perfect")]
	public void Tap_target_grades_by_the_time_held_over_it(int frame, string effect)
	{
		var t = Target();
		teachtxt.Step = 6;
		HoldFrom(frame, 2, 0, 3);
		var ring = Anim(t.ring);
		// A null effect is the early case: held from frame 10, the ring shows miss but keeps its
		// collider, and the step stays at 6.
		if (effect == null)
		{
			Assert.True(ring.GetBool("miss") && !ring.GetBool("press") && t.ring.collider.enabled);
			Assert.Equal(6, teachtxt.Step);
			Release();
			Engine.Call(t.gameObject, "destroy");
			Engine.Step();
			// The destroy event leaves an ungraded target alive and clears the ring's miss flag.
			Assert.True(t && !ring.GetBool("miss"));
			return;
		}
		// Every graded tap puts its effect at (4.55, -1.70), turns off the ring collider and moves
		// to step 7.
		Assert.True(Said("instantiate " + effect + "(Clone) at (4.55, -1.70, 0.00)"));
		Assert.True(ring.GetBool("press") && !t.ring.collider.enabled);
		Assert.Equal(7, teachtxt.Step);
		Engine.Call(t.gameObject, "destroy");
		Engine.Step();
		Assert.True(t == null);
	}

	[Fact]
	public void Tap_target_miss_event_shows_the_miss_effect()
	{
		var t = Target();
		Engine.Step();
		Engine.Call(t.gameObject, "pmiss");
		Assert.True(Said("instantiate miss(Clone) at (4.55, -1.70, 0.00)"));
	}

	teachlong Hold()
	{
		PointerBall();
		var l = Obj("long", 2, 0, size: 1, trigger: true).AddComponent<teachlong>();
		l.fire = With<Renderer>(Obj("fire"));
		l.miss = Prefab("miss"); l.BadEffect = Prefab("bad"); l.good = Prefab("good"); l.prefect = Prefab("perfect");
		// Step 8 is the caption step at which these tests start the hold note.
		teachtxt.Step = 8;
		Engine.Step();
		return l;
	}

	[Theory]
	[InlineData(44, "perfect")]
	[InlineData(37, "good")]
	[InlineData(30, "bad")]
	[InlineData(12, "miss")]
	public void Hold_note_grades_the_time_held_on_release(int frames, string effect)
	{
		var l = Hold();
		HoldFrom(2, 2, 0, frames);
		Assert.True(l.fire.renderer.enabled);
		Release();
		Assert.True(Said("instantiate " + effect + "(Clone) at (1.90, -3.20, 0.00)"));
		Assert.False(l.fire.renderer.enabled);
		// The hold note survives only on a miss; a graded release destroys it and moves to step 9.
		Assert.Equal(effect == "miss", (bool)l);
		Assert.Equal(effect == "miss" ? 8 : 9, teachtxt.Step);
		if (effect == "miss") Assert.True(l.collider.enabled);
	}

	[Fact]
	public void Hold_note_counts_only_time_held_over_it_and_a_tap_never_held_keeps_it_armed()
	{
		var l = Hold();
		// A single-frame press and release leaves the collider on, so the note is still armed.
		Press(2, 0);
		Release();
		Assert.True(l.collider.enabled);
		HoldFrom(Engine.frame + 1, 2, 0, 12);
		// The 40 frames held at (9, 0) are off the note; 14 frames over it in all still grade as a
		// miss, as 12 frames do in the theory.
		for (int i = 0; i < 40; i++) Press(9, 0);
		Press(2, 0);
		Press(2, 0);
		Release();
		Assert.True(Said("instantiate miss(Clone) at (1.90, -3.20, 0.00)") && l);
	}

	[Fact]
	public void Hold_note_end_event_grades_the_same()
	{
		var l = Hold();
		// After only 10 held frames the end event grades a miss and keeps the note armed, and a
		// second hold of 42 frames then grades perfect.
		HoldFrom(2, 2, 0, 10);
		Engine.Call(l.gameObject, "destroy");
		Assert.True(Said("instantiate miss(Clone) at (1.90, -3.20, 0.00)") && l.collider.enabled);
		HoldFrom(Engine.frame + 1, 2, 0, 42);
		Engine.Call(l.gameObject, "destroy");
		Engine.Step();
		Assert.True(Said("instantiate perfect(Clone) at (1.90, -3.20, 0.00)") && l == null);
		Assert.Equal(9, teachtxt.Step);
	}

	point7 Morale(out SpiritGauge gauge)
	{
		PointerBall();
		var p = Obj("point7", 2, 0, size: 1, trigger: true).AddComponent<point7>();
		p.ring = Anim(Obj("ring", 2, 0, size: 1)).gameObject;
		p.miss = Prefab("miss"); p.BadEffect = Prefab("bad"); p.good = Prefab("good"); p.prefect = Prefab("perfect");
		gauge = Obj("gauge").AddComponent<SpiritGauge>();
		gauge.spanima = Anim(Obj("sp"));
		return p;
	}

	[Fact]
	public void Three_graded_contacts_fill_the_morale_gauge_and_go_to_step_ten()
	{
		var p = Morale(out var gauge);
		teachtxt.Step = 8;
		for (int hit = 1; hit <= 3; hit++)
		{
			// Each contact starts 49 frames after the current one, and the ring's collider comes
			// back only through the reset event between hits.
			HoldFrom(Engine.frame + 49, 2, 0, 2);
			Release();
			Assert.Equal(hit, SpiritGauge.SpiritPoints);
			if (hit < 3) Engine.Call(p.gameObject, "reset");
			Assert.True(p.ring.collider.enabled == (hit < 3));
		}
		// The third hit logs sp = 2 on the gauge animator, moves to step 10 and destroys both the
		// point and the gauge.
		Assert.True(Said("sp animator sp = 2"));
		Assert.Equal(10, teachtxt.Step);
		Assert.True(p == null && gauge == null);
	}

	[Fact]
	public void Morale_misses_go_to_step_nine_and_never_below_zero()
	{
		var p = Morale(out var gauge);
		// A press this early moves to step 9 and sets the ring's miss flag.
		HoldFrom(5, 2, 0, 2);
		Assert.Equal(9, teachtxt.Step);
		Assert.True(Anim(p.ring).GetBool("miss"));
		Engine.Call(p.gameObject, "pmiss");
		Assert.True(Said("instantiate miss(Clone) at (2.45, -1.00, 0.00)"));
		Engine.Run(2);
		// The gauge animator logs -1 and then 0, and SpiritPoints ends at 0, not below.
		Assert.True(Said("sp animator sp = -1") && Said("sp animator sp = 0"));
		Assert.Equal(0, SpiritGauge.SpiritPoints);
		Engine.Call(p.gameObject, "destroy");
		Engine.Step();
		// The destroy event removes the point but leaves the gauge.
		Assert.True(p == null && gauge);
	}

	[Fact]
	public void Tutorial_end_answers_show_the_board_and_choose_the_next_scene()
	{
		PointerBall();
		var board = Obj("board");
		board.SetActive(false);
		// The "again" answer sits at x = -3 and the "ready" answer at x = 3, each with its own
		// label and renderers; the fields are filled by reflection because both types share the
		// same field names.
		var again = Obj("again", -3, size: 1, trigger: true).AddComponent<teachanswer1>();
		var ready = Obj("ready", 3, size: 1, trigger: true).AddComponent<teachanswer2>();
		foreach (var a in new Component[] { again, ready })
		{
			a.GetType().GetField("answer").SetValue(a, With<GUIText>(Obj(a.name + "label")).guiText);
			a.GetType().GetField("normal").SetValue(a, With<Renderer>(Obj(a.name + "normal")));
			a.GetType().GetField("press").SetValue(a, With<Renderer>(Obj(a.name + "press")));
			a.GetType().GetField("nextboard").SetValue(a, board);
		}
		Engine.Step();
		Assert.NotEqual("", again.answer.text);
		Tap(3, 0);
		Assert.True(board.activeSelf);
		// Tapping "ready" shows the board and sets nextsence to 3, and releasing on "again" sets
		// it to 0.
		Assert.Equal(3, epgamenextsence.nextsence);
		Press(-3, 0);
		Press(-3, 0);
		Press(-3, 0);
		// While held, the pressed renderer is on and the normal one off.
		Assert.True(again.press.renderer.enabled && !again.normal.renderer.enabled);
		Release();
		Assert.Equal(0, epgamenextsence.nextsence);
	}

	[Fact]
	public void Bonus_spawns_as_many_pickups_as_it_draws_and_goes_after_three_seconds()
	{
		var counts = new System.Collections.Generic.HashSet<int>();
		for (int seed = 0; seed < 8; seed++)
		{
			Engine.Reset();
			// The seed is set again before the bonus is made so it draws the same value this line
			// gets; Random.Range(1, 3) on ints gives 1 or 2.
			Random.seed = seed;
			int many = Random.Range(1, 3);
			counts.Add(many);
			Random.seed = seed;
			var b = Obj("bonus").AddComponent<bonus>();
			b.b1 = Prefab("b1"); b.b2 = Prefab("b2"); b.b3 = Prefab("b3"); b.b4 = Prefab("b4"); b.b5 = Prefab("b5");
			// After 145 frames the bonus has spawned its pickups and still exists, and six frames
			// later it is gone.
			Engine.Run(145);
			Assert.Equal(many, Engine.Lines.Count(l => l.Contains("] instantiate b")));
			Assert.True(b);
			Engine.Run(6);
			Assert.True(b == null);
		}
		// Over seeds 0 to 7 both counts, 1 and 2, must occur.
		Assert.Equal(2, counts.Count);
	}

	[Fact]
	public void Torque_shifts_the_story_health_once_on_the_ball_and_goes()
	{
		// Both health values start at 1, so the shift shows as 1.03 and 0.97, checked to four
		// decimals.
		storymain00.hp1x = storymain00.hp2x = 1;
		var t = Obj("torque", size: 1, trigger: true).AddComponent<torque>();
		var ball = Obj("ball", 5, tag: "ball", size: 0.5f);
		var chapter = Obj("chapter").AddComponent<chpatern1>();
		chapter.chaptern1 = Prefab("pattern");
		Engine.Step();
		// The ball starts at x = 5 and is moved onto the torque at the origin after the first
		// frame.
		ball.transform.position = Vector3.zero;
		Engine.Run(3);
		Assert.Equal(1.03f, storymain00.hp1x, 4);
		Assert.Equal(0.97f, storymain00.hp2x, 4);
		Assert.True(t == null);
		Engine.Call(chapter.gameObject, "SpawnChapterPattern");
		Assert.True(Said("instantiate pattern(Clone) at (3.28, -5.00, 0.00)"));
	}
}
