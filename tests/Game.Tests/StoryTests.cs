using UnityEngine;
using Xunit;

public class StoryTests : Scene
{
	/// <summary>One click: the button pressed for a frame, then released for a frame.</summary>
	static void Click()
	{
		Input.SetButton(true);
		Engine.Step();
		Input.SetButton(false);
		Engine.Step();
	}

	static GameObject Talk<T>(out T talk) where T : Component
	{
		var o = With<GUIText>(Obj("dialogue"));
		talk = o.AddComponent<T>();
		return o;
	}

	[Fact]
	public void Opening_dialogue_shows_a_line_a_click_through_the_panels_to_its_load()
	{
		var o = Talk(out ep0talk0 talk);
		talk.talk = Anim(Obj("talk"));
		talk.CgPanel = Obj("cg1"); Anim(talk.CgPanel).gameObject.SetActive(false);
		talk.CgPanelTwo = Obj("cg2"); Anim(talk.CgPanelTwo);
		talk.CgPanelThree = Obj("cg3"); talk.CgPanelThree.SetActive(false);
		var starter = Obj("starter").AddComponent<talk1>();
		starter.talk = talk.talk; starter.press = Anim(Obj("press"));
		Engine.Step();
		Assert.Equal(0, ep0talk0.LineIndex);
		Engine.Call(starter.gameObject, "talkstart");
		Engine.Step();
		Assert.True(starter.press.GetBool("pressin") && talk.talk.GetBool("p1"));
		Assert.NotEqual(" ", o.guiText.text);
		Engine.Call(starter.gameObject, "p1reset");
		Assert.False(talk.talk.GetBool("p1"));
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
		Talk(out ep0talk0 talk).AddComponent<DialogueAdvance>();
		talk.talk = Anim(Obj("talk"));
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
		talk.Expression = Anim(Obj("face")); talk.test = Anim(Obj("test"));
		talk.talk = Anim(Obj("talk")); talk.sence = Anim(Obj("sence"));
		Engine.Step();
		Assert.True(talk.sence.GetBool("in") && talk.Expression.GetBool("!"));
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
		talk.Expression = Anim(Obj("face")); talk.test = Anim(Obj("test"));
		talk.talk = Anim(Obj("talk")); talk.sence = Anim(Obj("sence"));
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
	public void Txttext0_shows_the_line_of_each_step_set_and_loads_at_eleven()
	{
		var o = Talk(out txttext0 talk);
		talk.GestureAnimator = Anim(Obj("gesture")); talk.talk = Anim(Obj("talk"));
		Engine.Step();
		var first = o.guiText.text;
		Assert.NotEqual(" ", first);
		Assert.False(txttext0.IsDialogueActive);
		txttext0.DialogueStep = 4;
		Engine.Step();
		Assert.Equal(first, o.guiText.text);
		txttext0.IsDialogueActive = true;
		Engine.Step();
		Assert.NotEqual(first, o.guiText.text);
		Assert.True(talk.GestureAnimator.GetBool("1-3"));
		txttext0.DialogueStep = 11;
		txttext0.IsDialogueActive = true;
		Engine.Step();
		Assert.True(Loaded("totalk01-1") && talk.GestureAnimator.GetBool("1-3D"));
	}

	/// <summary>A button with its script, and the ball over it.</summary>
	static T Button<T>(out GameObject board) where T : Component
	{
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
		GameObject.Find("ball").transform.position = new Vector3(5, 0, 0);
		Engine.Step();
		Assert.True(a.normal.renderer.enabled && !a.press.renderer.enabled);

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
		Click();
		Click();
		Assert.Equal(3, ep0nextsence.nextsence);
		Assert.Equal(1, Count("instantiate board(Clone) at (0.00, 0.00, 0.00)"));

		Engine.Reset();
		var ep1 = Button<ep1skip>(out board);
		ep1.nextboard = board;
		Input.SetButton(true);
		Engine.Step();
		Input.SetButton(false);
		Engine.Step();
		Click();
		Assert.Equal(4, ep0nextsence.nextsence);
		Assert.Equal(1, Count("instantiate board(Clone) at (0.00, 0.00, 0.00)"));
		Assert.True(Said("button audio play"));
	}
}
