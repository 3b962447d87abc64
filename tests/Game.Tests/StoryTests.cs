/*
 * Drives the story scenes' dialogue, answer and skip scripts frame by frame and checks where each
 * one leads. Talk builds a dialogue object with a GUIText and gives every public Animator field of
 * the script its own animator object through reflection, so tests can read the bools the script
 * sets. Dialogues are advanced by Click for scripts that read the mouse button, or by Tap in a
 * PointerBall scene, where the ball's trigger must reach a button collider: skips sit at (6, -4),
 * answers at (-3, 0) and (3, 0), and Tap(0, 5) lands away from all of them so it only advances.
 * Progress is read from static step counters, animator bools, active objects and log entries such
 * as "load level" and "audio play".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : Scene
{
	/// <summary>A dialogue with its text, and an animator object for each of its Animator fields.</summary>
	static GameObject Talk<T>(out T talk) where T : Component
	{
		var o = With<GUIText>(Obj("dialogue"));
		talk = o.AddComponent<T>();
		// Only fields typed exactly Animator are filled, each with a new object named after the
		// field.
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Animator)))
			f.SetValue(talk, Anim(Obj(f.Name)));
		return o;
	}

	[Fact]
	public void Opening_dialogue_shows_a_line_a_click_through_the_panels_to_its_load()
	{
		// The panels start as the script expects: the first and third inactive, the second active
		// with an animator.
		var o = Talk(out ep0talk0 talk);
		talk.CgPanel = Obj("cg1"); Anim(talk.CgPanel).gameObject.SetActive(false);
		talk.CgPanelTwo = Obj("cg2"); Anim(talk.CgPanelTwo);
		talk.CgPanelThree = Obj("cg3"); talk.CgPanelThree.SetActive(false);
		var starter = Obj("starter").AddComponent<talk1>();
		// talk1's talk is the dialogue's own animator, so the p1 bool that talkstart sets can be
		// read through talk.talk.
		starter.talk = talk.talk; starter.press = Anim(Obj("press"));
		Engine.Step();
		Assert.Equal(0, ep0talk0.LineIndex);
		Engine.Call(starter.gameObject, "talkstart");
		Engine.Step();
		Assert.True(starter.press.GetBool("pressin") && talk.talk.GetBool("p1"));
		// A single space is the blank text; after talkstart a line must be showing.
		Assert.NotEqual(" ", o.guiText.text);
		Engine.Call(starter.gameObject, "p1reset");
		Assert.False(talk.talk.GetBool("p1"));
		// Each click moves one panel step: the CG panel appears and the text blanks, then w2 and
		// w3 play, then the first panel goes out while the third replaces the second; only the
		// fifth click loads toep0-1.
		Click();
		Assert.True(talk.CgPanel.activeSelf);
		Assert.Equal(" ", o.guiText.text);
		Click();
		Assert.True(Anim(talk.CgPanelTwo).GetBool("w2"));
		Click();
		Assert.True(Anim(talk.CgPanelTwo).GetBool("w3"));
		Click();
		Assert.True(Anim(talk.CgPanel).GetBool("out") && talk.CgPanelThree.activeSelf && !talk.CgPanelTwo.activeSelf);
		Assert.False(Loaded("toep0-1"));
		Click();
		Assert.True(Loaded("toep0-1"));
	}

	[Fact]
	public void Opening_dialogue_helpers_jump_show_and_reset()
	{
		// DialogueAdvance is added to the dialogue object so its AdvanceDialogue event can be
		// called there at the end.
		Talk(out ep0talk0 talk).AddComponent<DialogueAdvance>();
		var wall = Obj("wall").AddComponent<WallTalkTrigger>();
		wall.talk = Obj("walltalk");
		wall.talk.SetActive(false);
		var ay = Obj("ayasa").AddComponent<ayasa>();
		ay.ay = Anim(Obj("face"));
		ay.ay.SetBool("say", true);
		var press = Obj("press").AddComponent<press>();
		press.ec = Anim(Obj("ec")).gameObject;
		Engine.Step();
		Engine.Call(wall.gameObject, "walltalk");
		Engine.Call(ay.gameObject, "sayrest");
		Assert.True(wall.talk.activeSelf);
		Assert.False(ay.ay.GetBool("say"));
		// Holding the button for three frames logs the ec press only once; after reset and a
		// release, a new click logs it a second time.
		Input.SetButton(true);
		Engine.Run(3);
		Assert.Equal(1, Count("ec animator press = True"));
		Engine.Call(press.gameObject, "reset");
		Input.SetButton(false);
		Engine.Step();
		Click();
		Assert.Equal(2, Count("ec animator press = True"));
		Engine.Call(talk.gameObject, "AdvanceDialogue");
		Engine.Step();
		Assert.True(Loaded("toep0-1"));
	}

	[Fact]
	public void Entrance_dialogue_one_runs_its_nine_lines_to_its_load()
	{
		Talk(out ep0talk1 talk);
		Engine.Step();
		Assert.True(talk.sence.GetBool("in") && talk.Expression.GetBool("!"));
		// Seven clicks take LineIndex from 1 to 8; the next click loads toep0-2 instead of showing
		// another line.
		for (int line = 2; line <= 8; line++) Click();
		Assert.Equal(8, ep0talk1.LineIndex);
		Assert.True(talk.Expression.GetBool("say") && !Loaded("toep0-2"));
		Click();
		Assert.True(Loaded("toep0-2"));
	}

	[Fact]
	public void Entrance_dialogue_two_clears_the_music_at_twelve_and_opens_the_skip_menu_at_seventeen()
	{
		Talk(out ep0talk2 talk);
		talk.skipmenu = Obj("skip"); talk.skipmenu.SetActive(false);
		talk.warning = With<AudioSource>(Obj("warning"));
		MusicKeeper.music = true;
		Engine.Step();
		for (int line = 2; line <= 11; line++) Click();
		Assert.True(MusicKeeper.music);
		Click();
		Assert.False(MusicKeeper.music);
		Assert.True(talk.sence.GetBool("w") && Said("warning audio play"));
		for (int line = 13; line <= 16; line++) Click();
		Assert.False(talk.skipmenu.activeSelf);
		Click();
		Assert.True(talk.skipmenu.activeSelf);
	}

	[Fact]
	public void Txttext0_shows_a_line_a_click_and_loads_at_eleven()
	{
		var o = Talk(out txttext0 talk);
		Engine.Step();
		var shown = o.guiText.text;
		Assert.NotEqual(" ", shown);
		// The dialogue is not active right after start; each click must raise DialogueStep by one
		// and change the text, and the gesture bool 1-3 is on from step 4.
		Assert.False(txttext0.IsDialogueActive);
		for (int line = 2; line <= 10; line++)
		{
			Click();
			Assert.Equal(line, txttext0.DialogueStep);
			Assert.NotEqual(shown, o.guiText.text);
			shown = o.guiText.text;
			Assert.Equal(line >= 4, talk.GestureAnimator.GetBool("1-3"));
		}
		// Holding the button across three frames advances only once, from 10 to 11, which loads
		// totalk01-1 and sets 1-3D.
		Input.SetButton(true);
		Engine.Run(3);
		Assert.Equal(11, txttext0.DialogueStep);
		Assert.True(Loaded("totalk01-1") && talk.GestureAnimator.GetBool("1-3D"));
	}

	/// <summary>A button with its script, and the ball over it.</summary>
	static T Button<T>(out GameObject board) where T : Component
	{
		// The button is a unit trigger at the origin and the ball a 0.2 collider also at the
		// origin, so they overlap from the first frame; board is a prefab, so instantiating it
		// logs "board(Clone)".
		var b = With<AudioSource>(Obj("button", size: 1, trigger: true));
		board = Prefab("board");
		Obj("ball", tag: "ball", size: 0.2f);
		return b.AddComponent<T>();
	}

	[Fact]
	public void Answers_show_pressed_while_held_and_choose_once_on_release()
	{
		var a = Button<answer1>(out var board);
		a.answer = With<GUIText>(Obj("label")).guiText;
		a.normal = With<Renderer>(Obj("normal")); a.press = With<Renderer>(Obj("pressed"));
		a.press.renderer.enabled = false;
		a.nextboard = board;
		ep0nextsence.nextsence = 0;
		Engine.Step();
		Assert.NotEqual("", a.answer.text);
		// While held, the pressed renderer shows and the normal one hides; the release and a full
		// click after it still make one choice, nextsence 1 with a single board.
		Input.SetButton(true);
		Engine.Step();
		Assert.True(a.press.renderer.enabled && !a.normal.renderer.enabled);
		Input.SetButton(false);
		Engine.Step();
		Click();
		Assert.Equal(1, ep0nextsence.nextsence);
		Assert.Equal(1, Count("instantiate board(Clone) at (0.00, 0.00, 0.00)"));
		Input.SetButton(true);
		Engine.Step();
		// Moving the ball off while held ends the overlap, and the renderers swap back.
		GameObject.Find("ball").transform.position = new Vector3(5, 0, 0);
		Engine.Step();
		Assert.True(a.normal.renderer.enabled && !a.press.renderer.enabled);

		// Reset empties the scene and the log so answer2 can be checked on its own: it chooses 2.
		Engine.Reset();
		var b = Button<answer2>(out board);
		b.answer = With<GUIText>(Obj("label")).guiText;
		b.normal = With<Renderer>(Obj("normal")); b.press = With<Renderer>(Obj("pressed"));
		b.nextboard = board;
		Engine.Step();
		Click();
		Assert.Equal(2, ep0nextsence.nextsence);
		Assert.True(Said("instantiate board(Clone) at (0.00, 0.00, 0.00)"));
	}

	[Fact]
	public void Skip_buttons_sound_when_entered_held_and_choose_once_on_release()
	{
		var skip = Button<ep0skip>(out _);
		skip.skipmenu = Obj("menu");
		skip.skipmenu.SetActive(false);
		Engine.Step();
		Assert.False(skip.skipmenu.activeSelf);
		// The ball is moved off and then back while the button is held, so entering with it held
		// must open the skip menu and sound the button.
		GameObject.Find("ball").transform.position = new Vector3(5, 0, 0);
		Input.SetButton(true);
		Engine.Step();
		GameObject.Find("ball").transform.position = Vector3.zero;
		Engine.Step();
		Assert.True(skip.skipmenu.activeSelf && Said("button audio play"));

		Engine.Reset();
		var back = Button<talkback>(out var board);
		back.nextboard = board;
		Engine.Step();
		// Two clicks still choose once: nextsence 3 and one board.
		Click();
		Click();
		Assert.Equal(3, ep0nextsence.nextsence);
		Assert.Equal(1, Count("instantiate board(Clone) at (0.00, 0.00, 0.00)"));

		Engine.Reset();
		var ep1 = Button<ep1skip>(out board);
		ep1.nextboard = board;
		// A press and release, then a full click, give nextsence 4 with a single board and the
		// button sound.
		Input.SetButton(true);
		Engine.Step();
		Input.SetButton(false);
		Engine.Step();
		Click();
		Assert.Equal(4, ep0nextsence.nextsence);
		Assert.Equal(1, Count("instantiate board(Clone) at (0.00, 0.00, 0.00)"));
		Assert.True(Said("button audio play"));
	}

	static GameObject Choice<A, B>(out GameObject normal) where A : Component where B : Component
	{
		// Builds a hidden menu with answer A at x -3 and answer B at x 3 as unit triggers under
		// it; both share one normal renderer, get their own label and press renderer, and have
		// chose pointing to the menu, set by reflection because A and B are different types.
		var menu = Obj("answers");
		normal = With<Renderer>(Obj("normal"));
		foreach (var b in new[] { Obj("answerA", -3, size: 1, trigger: true), Obj("answerB", 3, size: 1, trigger: true) })
		{
			b.transform.parent = menu.transform;
			var s = b.name == "answerA" ? b.AddComponent<A>() : (Component)b.AddComponent<B>();
			s.GetType().GetField("answer").SetValue(s, With<GUIText>(Obj(b.name + "label")).guiText);
			foreach (var f in new[] { "normal", "press", "chose" })
				s.GetType().GetField(f).SetValue(s, f == "chose" ? menu : f == "normal" ? normal : With<Renderer>(Obj(b.name + f)));
		}
		menu.SetActive(false);
		return menu;
	}

	ep0talkclear Clear()
	{
		// PointerBall gives the screen and the pointer-driven ball; the skip trigger sits at (6,
		// -4), where Press(6, -4) puts the ball.
		PointerBall();
		Talk(out ep0talkclear clear);
		clear.CgPanel = Obj("cg"); clear.CgPanel.SetActive(false);
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep0skip1>();
		Engine.Step();
		return clear;
	}

	[Fact]
	public void Clear_dialogue_runs_to_its_cg_and_load_and_its_skip_jumps_to_the_cg()
	{
		var clear = Clear();
		for (int line = 2; line <= 6; line++) Tap(0, 5);
		Assert.True(clear.Expression.GetBool("happy") && !clear.CgPanel.activeSelf);
		Tap(0, 5);
		Assert.True(clear.CgPanel.activeSelf);
		Tap(0, 5);
		Assert.True(Loaded("menutostory"));

		Engine.Reset();
		clear = Clear();
		// Two presses are needed because the ball's trigger fires a frame after it moves; the skip
		// puts LineIndex at 7, the CG line.
		Press(6, -4);
		Press(6, -4);
		Assert.Equal(7, ep0talkclear.LineIndex);
		Assert.True(clear.CgPanel.activeSelf && Said("skip audio play"));
	}

	ep0talkfail Fail(out GameObject normal)
	{
		PointerBall();
		Talk(out ep0talkfail fail);
		fail.fail = With<AudioSource>(Obj("fail")); fail.same = With<AudioSource>(Obj("same"));
		fail.answer = Choice<answer3, answer4>(out normal);
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep0skip2>();
		Engine.Step();
		return fail;
	}

	[Fact]
	public void Fail_dialogue_waits_at_its_answers_and_each_answer_leads_to_its_load()
	{
		var fail = Fail(out var normal);
		// The first tap plays fail and stops same, the second shows the answers, and a third tap
		// away from them leaves LineIndex at 3, so the dialogue waits for an answer.
		Tap(0, 5);
		Assert.True(Said("fail audio play") && Said("same audio stop"));
		Tap(0, 5);
		Assert.True(fail.answer.activeSelf);
		Tap(0, 5);
		Assert.Equal(3, ep0talkfail.LineIndex);
		// Holding on answer A hides the shared normal renderer; the release picks it, sets sad and
		// hides the menu, and one more tap loads backmenu.
		Press(-3, 0);
		Press(-3, 0);
		Press(-3, 0);
		Assert.False(normal.renderer.enabled);
		Release();
		Assert.True(fail.Expression.GetBool("sad") && !fail.answer.activeSelf);
		Assert.False(Loaded("backmenu"));
		Tap(0, 5);
		Assert.True(Loaded("backmenu"));

		Engine.Reset();
		fail = Fail(out _);
		// The skip goes straight to the answers; answer B sets flighty and the tap after it loads
		// loading.
		Press(6, -4);
		Press(6, -4);
		Release();
		Assert.True(fail.answer.activeSelf && Said("skip audio play"));
		Tap(3, 0);
		Assert.True(fail.Expression.GetBool("flighty") && !Loaded("loading"));
		Tap(0, 5);
		Assert.True(Loaded("loading"));
	}

	ep1talk8 Talk8(out TalkTrigger8 trigger)
	{
		PointerBall();
		Talk(out ep1talk8 talk);
		talk.name1 = With<Renderer>(Obj("name1")); talk.name2 = With<Renderer>(Obj("name2"));
		talk.answer = Choice<ep1answer1, ep1answer2>(out _);
		// The skip's chose is the answers menu, and TalkTrigger8 shares the dialogue's animator,
		// so the p2 bool from talkstart shows on talk.talk.
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep1skip1>().chose = talk.answer;
		trigger = Obj("trigger").AddComponent<TalkTrigger8>();
		trigger.talk = talk.talk; trigger.press = Anim(Obj("press"));
		Engine.Step();
		Engine.Call(trigger.gameObject, "talkstart");
		Engine.Step();
		return talk;
	}

	[Fact]
	public void Episode_one_choice_dialogue_waits_at_four_and_seven_and_branches_on_its_answers()
	{
		var talk = Talk8(out var trigger);
		Assert.True(trigger.press.GetBool("pressin") && talk.talk.GetBool("p2"));
		// Two taps switch the nameplate to name2; two more reach step 4, where the answers show
		// and the dialogue waits.
		Tap(0, 5);
		Tap(0, 5);
		Assert.True(talk.name2.renderer.enabled && !talk.name1.renderer.enabled);
		Tap(0, 5);
		Tap(0, 5);
		Assert.Equal(4, ep1talk8.DialogueStep);
		Assert.True(talk.answer.activeSelf);
		// Answer A sets hot and hides the menu, and two further taps reach step 7.
		Tap(-3, 0);
		Assert.True(talk.AyaAnimator.GetBool("hot") && !talk.answer.activeSelf);
		Tap(0, 5);
		Tap(0, 5);
		Assert.Equal(7, ep1talk8.DialogueStep);

		Engine.Reset();
		talk = Talk8(out _);
		// Tapping the skip shows the answers at once; answer B sets ? on chaos, and the second tap
		// after it loads backmenu.
		Tap(6, -4);
		Assert.True(talk.answer.activeSelf);
		Tap(3, 0);
		Assert.True(talk.chaos.GetBool("?"));
		Tap(0, 5);
		Assert.False(Loaded("backmenu"));
		Tap(0, 5);
		Assert.True(Loaded("backmenu"));
	}

	[Fact]
	public void Episode_one_clear_dialogue_runs_through_its_portraits_and_its_skip_jumps_to_the_cg()
	{
		PointerBall();
		Talk(out ep1talk6 talk);
		talk.Portrait1 = Anim(Obj("p1")).gameObject; talk.Portrait2 = Anim(Obj("p2")).gameObject; talk.Portrait3 = Obj("p3");
		talk.chaos = Anim(Obj("chaos")).gameObject;
		talk.name1 = With<Renderer>(Obj("name1")); talk.name2 = With<Renderer>(Obj("name2"));
		talk.CgObject = Obj("cg");
		// The portraits and the CG start hidden so each tap's reveal can be seen.
		foreach (var o in new[] { talk.Portrait1, talk.Portrait2, talk.Portrait3, talk.CgObject }) o.SetActive(false);
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep1skip2>();
		var trigger = Obj("trigger").AddComponent<TalkTrigger6>();
		trigger.talk = talk.talk; trigger.press = Anim(Obj("press"));
		Engine.Step();
		Engine.Call(trigger.gameObject, "talkstart");
		Engine.Step();
		// Two taps show Portrait1, name2 and chaos's out; the next hides chaos and shows
		// Portrait2; the next shows Portrait3 and hides Portrait1.
		Tap(0, 5);
		Tap(0, 5);
		Assert.True(talk.Portrait1.activeSelf && talk.name2.renderer.enabled && Anim(talk.chaos).GetBool("out"));
		Tap(0, 5);
		Assert.True(talk.Portrait2.activeSelf && !talk.chaos.activeSelf);
		Tap(0, 5);
		Assert.True(talk.Portrait3.activeSelf && !talk.Portrait1.activeSelf);
		// The skip shows the CG and hides Portrait2, but the load still waits for a tap after the
		// release.
		Press(6, -4);
		Press(6, -4);
		Assert.True(talk.CgObject.activeSelf && !talk.Portrait2.activeSelf && Said("skip audio play"));
		Release();
		Assert.False(Loaded("toep1-clear2"));
		Tap(0, 5);
		Assert.True(Loaded("toep1-clear2"));
	}

	[Fact]
	public void Episode_one_late_dialogue_runs_its_seventeen_lines_and_its_skip_jumps_to_the_end()
	{
		PointerBall();
		Talk(out ep1talk7 talk);
		talk.black = Obj("black"); talk.board = Obj("board"); talk.CgObject = Obj("cg");
		talk.black.SetActive(false); talk.board.SetActive(false);
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep1skip3>();
		Engine.Step();
		for (int line = 2; line <= 13; line++) Tap(0, 5);
		Assert.True(talk.black.activeSelf && talk.AyaAnimator.GetBool("shy"));
		for (int line = 14; line <= 16; line++) Tap(0, 5);
		Assert.True(talk.board.activeSelf && !Loaded("menutostory"));
		Tap(0, 5);
		Assert.True(Loaded("menutostory"));

		Engine.Reset();
		// The second run leaves black, board and CG unset and checks that the skip alone loads
		// menutostory.
		PointerBall();
		Talk(out talk);
		With<AudioSource>(Obj("skip", 6, -4, size: 1, trigger: true)).AddComponent<ep1skip3>();
		Engine.Step();
		Press(6, -4);
		Press(6, -4);
		Assert.True(Loaded("menutostory"));
	}

	[Fact]
	public void Episode_one_name_and_suspect_events()
	{
		var game = Obj("name").AddComponent<ep1gamename>();
		game.tename = With<GUIText>(Obj("tename")).guiText;
		var rest = Obj("suspect").AddComponent<supectrest>();
		rest.TalkAnimator = Anim(Obj("talk"));
		rest.TalkAnimator.SetBool("talk", true);
		Engine.Step();
		Engine.Call(game.gameObject, "changename");
		Engine.Call(rest.gameObject, "ResetTalk");
		// changename must give tename some text, and ResetTalk must clear talk.
		Assert.NotEqual("", game.tename.text);
		Assert.False(rest.TalkAnimator.GetBool("talk"));
	}

	[Fact]
	public void Episode_one_triggers_start_their_dialogues()
	{
		var o = Obj("triggers");
		var start = o.AddComponent<talkep1>();
		start.talk = Anim(Obj("talk")); start.press = Anim(Obj("press"));
		// All three triggers share one object and one press animator, so a single talkstart call
		// reaches each of them and talkep1.
		foreach (var t in new Component[] { o.AddComponent<TalkTrigger2>(), o.AddComponent<TalkTrigger3>(), o.AddComponent<TalkTrigger4>() })
			t.GetType().GetField("press").SetValue(t, start.press);
		// The steps are static, so they are zeroed first; talkstart must set each of the four to
		// 1.
		ep1talk1.DialogueStep = ep1talk2.DialogueStep = ep1talk3.DialogueStep = ep1talk4.DialogueStep = 0;
		Engine.Step();
		Engine.Call(o, "talkstart");
		Assert.True(start.press.GetBool("pressin"));
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { ep1talk1.DialogueStep, ep1talk2.DialogueStep, ep1talk3.DialogueStep, ep1talk4.DialogueStep });
		// ep1change on the same object: with TextActive false, AdvanceDialogue jumps ep1talk1 to
		// step 6 and turns the text back on.
		With<ep1change>(o);
		ep1talk1.TextActive = false;
		Engine.Call(o, "AdvanceDialogue");
		Assert.Equal(6, ep1talk1.DialogueStep);
		Assert.True(ep1talk1.TextActive);
	}
}
