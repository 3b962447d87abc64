/*
 * Checks the menu screens by clicking on scenes built from helpers: role selection for one and two
 * players, battle and solo selection, the album, the CD slots, and the touch and ray helpers.
 * Roles lays out every role screen the same way: three role buttons at x = -4, 0 and 4, a back
 * button at (0, -4), and choose buttons along y = 4. It then fills each GameObject field of the
 * screen script whose name matches a built object, so one layout serves rolemain, rolemain1,
 * rolep2main, rolebattle and rolesolo. A click is a press and release at a world point, and Escape
 * presses the key and steps twice. Role state lives in statics such as TiCardState, JocChoice and
 * SelectedMode, which tests set or clear before building a screen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>A role screen: the three roles, their pressed sprites, cards, the back and choose buttons, set on every field of the script that has that name.</summary>
	static T Roles<T>() where T : Component { return (T)Roles(typeof(T)); }

	/// <summary>
	/// The ball comes from PointerBall and is found by name. It is set apart from the dictionary on
	/// a field named "ball", which every screen type passed here has.
	/// </summary>
	static Component Roles(Type type)
	{
		PointerBall();
		var s = Obj("screen main").AddComponent(type);
		var made = new System.Collections.Generic.Dictionary<string, GameObject>
		{
			["roleti1"] = With<Renderer>(Obj("roleti1", -4, 0, -1, tag: "roleti", size: 1, trigger: true)),
			["rolejo1"] = With<Renderer>(Obj("rolejo1", 0, 0, -1, tag: "rolejo", size: 1, trigger: true)),
			["rolete1"] = With<Renderer>(Obj("rolete1", 4, 0, -1, tag: "rolete", size: 1, trigger: true)),
			["roleti2"] = With<Renderer>(Obj("roleti2")), ["rolejo2"] = With<Renderer>(Obj("rolejo2")), ["rolete2"] = With<Renderer>(Obj("rolete2")),
			["ticard"] = Anim(Obj("ticard")).gameObject, ["jocard"] = Anim(Obj("jocard")).gameObject, ["tecard"] = Anim(Obj("tecard")).gameObject,
			["joanimation"] = Anim(Obj("joanimation")).gameObject, ["teanimation"] = Anim(Obj("teanimation")).gameObject, ["tianimation"] = Anim(Obj("tianimation")).gameObject,
		};
		// The choose buttons are not in role order: chosejo sits at x = -4, choseti at 0 and
		// chosete at 4, while the roles run ti, jo, te from left to right. chosejo2 at (0, -2) is
		// player two's jo button.
		Obj("back", 0, -4, -1, tag: "backrole", size: 1);
		Obj("chosejo", -4, 4, -1, tag: "choserolejo", size: 1);
		Obj("choseti", 0, 4, -1, tag: "choseroleti", size: 1);
		Obj("chosete", 4, 4, -1, tag: "choserolete", size: 1);
		Obj("chosejo2", 0, -2, -1, tag: "choserolejo2", size: 1);
		// Only fields whose names are dictionary keys get a value; built objects the screen type
		// has no field for are left unused.
		foreach (var f in type.GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "ball"))
			if (made.TryGetValue(f.Name, out var o)) f.SetValue(s, o);
		type.GetField("ball").SetValue(s, GameObject.Find("ball"));
		Engine.Step();
		return s;
	}

	static void Click(float x, float y) { Press(x, y); Release(); }
	/// <summary>A click whose ray meets no collider, the screen included: nothing may throw.</summary>
	static void ClickOnNothing() { Click(25, 0); Assert.DoesNotContain(Engine.Lines, l => l.Contains("exception")); }
	static bool Bool(string o, string name) { return Anim(GameObject.Find(o)).GetBool(name); }
	static void Escape() { Input.PressKey(KeyCode.Escape); Engine.Step(); Engine.Step(); }

	[Fact]
	public void Role_select_picks_puts_back_chooses_and_leaves_on_escape()
	{
		var main = Roles<rolemain>();
		var slots = Obj("slots").AddComponent<RoleSlotController>();
		slots.roleti1 = main.roleti1; slots.rolejo1 = main.rolejo1; slots.rolete1 = main.rolete1;
		ClickOnNothing();
		// Picking ti sets its state to 1 and the other two to 2, shows its pressed sprite, and
		// turns the role colliders off.
		Click(-4, 0);
		Assert.Equal(new[] { 1f, 2f, 2f, 0f }, new[] { rolemain.TiCardState, rolemain.JoCardState, rolemain.TeCardState, rolemain.back });
		Assert.True(Bool("ticard", "tichose") && main.roleti2.renderer.enabled && !main.roleti1.renderer.enabled);
		Assert.False(main.roleti1.collider.enabled || main.rolejo1.collider.enabled);
		// Escape while a role is picked puts that role back (tianimation back1) instead of leaving
		// the screen.
		Escape();
		Assert.True(Bool("tianimation", "back1"));
		Assert.False(Loaded("mode"));
		// The back button plays back1 on the other two roles and sets back to 1.
		Click(0, -4);
		Assert.True(Bool("joanimation", "back1") && Bool("teanimation", "back1"));
		Assert.Equal(1f, rolemain.back);
		// The click at (4, 4) hits chosete, which plays te's chose animation and sets player one's
		// mode to 3.
		Click(4, 4);
		Assert.True(Bool("teanimation", "chose1"));
		Assert.Equal(3, PlayerOneBattle.SelectedMode);
		// RoleSlotController's reset returns jo to 2 and disables rolete1, and open turns rolete1
		// back on. After its destroy, Escape leaves for "mode".
		Engine.Call(slots.gameObject, "reset");
		Assert.Equal(2f, rolemain.JoCardState);
		Assert.False(main.rolete1.collider.enabled);
		Engine.Call(slots.gameObject, "open");
		Assert.True(main.rolete1.collider.enabled);
		Engine.Call(slots.gameObject, "destroy");
		Escape();
		Assert.True(Loaded("mode") && Said("destroy slots"));
	}

	[Fact]
	public void Role_cards_show_a_face_choose_for_each_player_and_put_back()
	{
		// Building the rolemain1 screen clears a leftover SelectedMode of 2 to 0.
		PlayerOneBattle.SelectedMode = 2;
		var main = Roles<rolemain1>();
		Assert.Equal(0, PlayerOneBattle.SelectedMode);
		var card = Obj("jcard").AddComponent<jcard>();
		card.jocard = main.jocard; card.rolejo1 = main.rolejo1; card.roleti1 = main.roleti1; card.rolete1 = main.rolete1;
		// Every face prefab appears at (-3.20, 1.10, 2.20); chosejo with jonormal at 2 shows
		// face2.
		card.jonormal1 = Prefab("face1"); card.jonormal2 = Prefab("face2"); card.joback = Prefab("faceback"); card.jochose = Prefab("facechose");
		card.ball = main.ball;
		ClickOnNothing();
		Click(0, 0);
		Assert.True(Bool("jocard", "jchose") && rolemain1.JoCardState == 1);
		Engine.Call(card.gameObject, "jonormalRandom");
		Assert.InRange(card.jonormal, 1, 3);
		card.jonormal = 2;
		Engine.Call(card.gameObject, "chosejo");
		Assert.True(Said("instantiate face2(Clone) at (-3.20, 1.10, 2.20)"));
		// Choosing jo for player one sets mode 1 and swaps face2 for the chosen face. Player two's
		// chosejo2 then sets effectChoice to 1.
		Click(-4, 4);
		Assert.Equal(1, PlayerOneBattle.SelectedMode);
		Assert.True(Said("destroy face2(Clone)") && Said("instantiate facechose(Clone) at (-3.20, 1.10, 2.20)"));
		Click(0, -2);
		Assert.Equal(1, Player2Controller.effectChoice);
		Engine.Call(card.gameObject, "back");
		Assert.True(Said("instantiate faceback(Clone) at (-3.20, 1.10, 2.20)"));
		Engine.Call(card.gameObject, "reset");
		Assert.False(Bool("jocard", "jchose") || Bool("jocard", "jback"));
		PlayerOneBattle.SelectedMode = 1;
		// With mode 1, backjo puts every card back to 2 and sets back to 1. With mode 3 it also
		// resets the player-two choices: JocChoice and TicChoice go to 2 and rolep2main.back to 1.
		Engine.Call(card.gameObject, "backjo");
		Assert.Equal(new[] { 2f, 2f, 2f, 1f }, new[] { rolemain1.JoCardState, rolemain1.TiCardState, rolemain1.TeCardState, rolemain1.back });
		Engine.Step();
		Assert.True(Said("destroy faceback(Clone)"));
		PlayerOneBattle.SelectedMode = 3;
		rolep2main.JocChoice = rolep2main.TicChoice = 1;
		Engine.Call(card.gameObject, "backjo");
		Assert.Equal(new[] { 2f, 2f, 1f }, new[] { rolep2main.JocChoice, rolep2main.TicChoice, rolep2main.back });
		// Clicking jo and then back plays jback, restores its collider and returns jo to 2.
		// Picking jo again and pressing Escape puts it back without leaving.
		Click(0, 0);
		Click(0, -4);
		Assert.True(Bool("jocard", "jback") && main.rolejo1.collider.enabled);
		Assert.Equal(2f, rolemain1.JoCardState);
		Click(0, 0);
		Escape();
		Assert.True(rolemain1.JoCardState == 2 && !Bool("jocard", "jchose") && main.rolete1.collider.enabled);
		Assert.False(Loaded("mode"));
	}

	[Theory]
	[InlineData(typeof(ticard), "ti", 0, 2)]
	[InlineData(typeof(tecard), "te", 4, 3)]
	public void The_other_cards_choose_their_role_for_each_player(Type card, string who, float x, int mode)
	{
		var main = Roles<rolemain1>();
		// A player-two choose button for this card's role, at (2, -2).
		Obj("chose2", 2, -2, -1, tag: "choserole" + who + "2", size: 1);
		var c = Obj("card").AddComponent(card);
		// The card's fields are filled by naming: ball from the screen, role fields with the
		// object of that name, fields ending in AnimatorObject with this role's card animator, and
		// every other GameObject field with a prefab of its own name.
		foreach (var f in card.GetFields().Where(f => f.FieldType == typeof(GameObject)))
			f.SetValue(c, f.Name == "ball" ? main.ball : f.Name.StartsWith("role") ? GameObject.Find(f.Name) : f.Name.EndsWith("AnimatorObject") ? GameObject.Find(who + "card") : Prefab(f.Name));
		ClickOnNothing();
		// The click at x = 0 hits choseti (mode 2) and at x = 4 hits chosete (mode 3). The card
		// shows its chosen face, and player two's button then sets effectChoice to the same
		// number.
		Click(x, 4);
		Assert.Equal(mode, PlayerOneBattle.SelectedMode);
		Assert.True(Engine.Lines.Exists(l => l.Contains("instantiate " + who + "chose(Clone)")));
		Click(2, -2);
		Assert.Equal(mode, Player2Controller.effectChoice);
	}

	[Fact]
	public void Player_two_select_hides_player_one_pick_and_returns_on_escape()
	{
		// Player one has picked jo, so the player-two screen shows rolejo1 fully transparent and
		// without a trigger collider, and clicking it leaves JocChoice at 0.
		PlayerOneBattle.SelectedMode = 1;
		rolep2main.TicChoice = rolep2main.TecChoice = rolep2main.JocChoice = rolep2main.back = 0;
		var main = Roles<rolep2main>();
		Assert.Equal(0f, main.rolejo1.renderer.material.color.a);
		Assert.False(main.rolejo1.collider.isTrigger);
		ClickOnNothing();
		Click(0, 0);
		Assert.Equal(0f, rolep2main.JocChoice);
		// Picking ti sets TicChoice to 1 and TecChoice to 2 and turns rolete1 off. Back restores
		// rolete1 and sets back to 1.
		Click(-4, 0);
		Assert.Equal(new[] { 1f, 2f, 0f }, new[] { rolep2main.TicChoice, rolep2main.TecChoice, rolep2main.back });
		Assert.True(Bool("ticard", "tichose") && main.roleti2.renderer.enabled && !main.rolete1.collider.enabled);
		Click(0, -4);
		Assert.True(Bool("ticard", "tiback") && main.rolete1.collider.enabled);
		Assert.Equal(1f, rolep2main.back);
		// The first Escape puts te back; only the second leaves for rolebattle, which clears
		// SelectedMode to 0.
		Click(4, 0);
		Escape();
		Assert.True(rolep2main.TecChoice == 2 && !Bool("tecard", "techose") && main.roleti1.collider.enabled);
		Assert.False(Loaded("rolebattle"));
		Escape();
		Assert.True(Loaded("rolebattle"));
		Assert.Equal(0, PlayerOneBattle.SelectedMode);
	}

	[Theory]
	[InlineData(typeof(rolebattle))]
	[InlineData(typeof(rolesolo))]
	public void Battle_and_solo_select_pick_put_back_and_leave(Type screen)
	{
		// Both screens keep a picked role on Escape and drop it on a click away from every
		// collider. Choosing jo at (-4, 4) then goes to "album".
		Roles(screen);
		Click(4, 0);
		Assert.True(Bool("tecard", "techose") && GameObject.Find("rolete2").renderer.enabled);
		Escape();
		Assert.False(Loaded("mode"));
		Click(25, 0);
		Assert.False(Bool("tecard", "techose"));
		Click(0, -4);
		Assert.True(GameObject.Find("rolejo1").collider.enabled);
		Click(0, 0);
		Assert.True(Bool("jocard", "jchose"));
		Click(-4, 4);
		Assert.True(Loaded("album"));

		// On a fresh screen with nothing picked, the first Escape leaves for "mode".
		Engine.Reset();
		Roles(screen);
		ClickOnNothing();
		Escape();
		Assert.True(Loaded("mode"));
	}

	/// <summary>
	/// Builds albums 1 to 3 at x = -4, 0 and 4 (4n - 8), each with three small texture objects. It
	/// adds the album and player animators and an album script whose ed is the album animator.
	/// </summary>
	albummain Album()
	{
		PointerBall();
		var a = Obj("albums").AddComponent<albummain>();
		a.ball = GameObject.Find("ball");
		for (int n = 1; n <= 3; n++)
		{
			typeof(albummain).GetField("album" + n).SetValue(a, Obj("album" + n, 4 * n - 8, 0, -1, tag: "album" + n, size: 1));
			for (int t = 1; t <= 3; t++)
				typeof(albummain).GetField("album" + n + "texture" + t).SetValue(a, With<Renderer>(Obj("album" + n + "texture" + t, size: 0.1f)));
		}
		a.album = Anim(Obj("album")).gameObject;
		a.albumanimat = Anim(Obj("albumanimat")).gameObject;
		var rest = Obj("rest").AddComponent<album>();
		rest.ed = a.album;
		Engine.Step();
		return a;
	}

	[Fact]
	public void Album_presses_the_album_under_the_pointer_plays_it_on_release_and_swipes()
	{
		var a = Album();
		// Only the middle album's third texture starts with its collider on.
		Assert.False(a.album1texture3.collider.enabled || a.album3texture3.collider.enabled);
		Assert.True(a.album2texture3.collider.enabled);
		// Holding on the middle album for two steps shows its pressed texture, leaves album 1
		// normal, and puts the ball at the pointer with z -0.05.
		Press(0, 0);
		Press(0, 0);
		Assert.True(a.album2texture2.renderer.enabled && !a.album2texture1.renderer.enabled);
		Assert.True(a.album1texture1.renderer.enabled && !a.album1texture2.renderer.enabled);
		Assert.Equal(new Vector3(0, 0, -0.05f), a.ball.transform.position);
		// Dragging to (6, 3) before release doesn't play the album; it restores the album's normal
		// texture and swipes right.
		Press(6, 3);
		Release();
		Assert.True(a.album2texture1.renderer.enabled && !a.album2texture2.renderer.enabled);
		Assert.False(Bool("albumanimat", "player"));
		Assert.True(Bool("album", "right"));
		Press(-4, 0);
		Release();
		Assert.True(Bool("albumanimat", "player"));
		// A drag of 0.2 doesn't count as a left swipe. After rest clears right, a drag from 4 to
		// -4 does.
		Press(0.5f, 3);
		Press(0.3f, 3);
		Release();
		Assert.False(Bool("album", "left"));
		Engine.Call(GameObject.Find("rest"), "rest");
		Assert.False(Bool("album", "right"));
		Press(4, 3);
		Press(-4, 3);
		Release();
		Assert.True(Bool("album", "left"));
		Escape();
		Assert.True(Loaded("rolebattle"));
	}

	[Fact]
	public void Cd_slots_keep_only_the_selected_cd_and_the_play_button_and_stylus()
	{
		// With cd set to 2, only the second slot survives the first step.
		songmain.cd = 2;
		var slots = new[] { With<CdSlotOne>(Obj("cd1")), With<CdSlotTwo>(Obj("cd2")), With<CdSlotThree>(Obj("cd3")), With<CdSlotFour>(Obj("cd4")), With<CdSlotFive>(Obj("cd5")) };
		var play = With<CdPlayButton>(Obj("play"));
		var stylus = Obj("stylus").AddComponent<gamestylus>();
		stylus.disc1 = Anim(Obj("disc1")).gameObject; stylus.disc2 = Anim(Obj("disc2")).gameObject;
		Engine.Step();
		Assert.Equal(new[] { false, true, false, false, false }, slots.Select(o => (bool)o).ToArray());
		songmain.cdplay = false;
		// cdplay sets cd to 1 and cdplay to true, so the next step removes the second slot as
		// well.
		Engine.Call(play, "cdplay");
		Assert.True(songmain.cd == 1 && songmain.cdplay);
		Engine.Call(stylus.gameObject, "disc1play");
		Assert.True(Bool("disc1", "play") && !Bool("disc2", "play"));
		Engine.Call(stylus.gameObject, "disc2play");
		Assert.True(Bool("disc2", "play"));
		Engine.Step();
		Assert.False(slots[1]);
	}

	[Fact]
	public void Touch_helpers_follow_their_touches()
	{
		var first = With<touchball>(Obj("first"));
		var second = With<touchball1>(Obj("second"));
		var began = Obj("began", 3, 3, 2).AddComponent<touchbegan>();
		var release = With<ReleaseDeactivator>(Obj("release", size: 1, trigger: true));
		var ball = Obj("ball", tag: "ball", size: 1);
		var numbers = With<RandomNumberText>(With<GUIText>(Obj("numbers")));
		Engine.Step();
		// touchbegan moves from (3, 3) to (0, 0) and keeps z at 2.
		Assert.Equal(new Vector3(0, 0, 2), began.transform.position);
		// With one began and one ended touch, touchball stays, touchball1 is destroyed, and
		// startPos takes the began touch. A lone ended touch then removes touchball and gives
		// endPos a y of 60.
		Input.SetTouches(new Touch(10, 20, TouchPhase.Began), new Touch(30, 40, TouchPhase.Ended));
		Engine.Step();
		Assert.True(first && second == null);
		Assert.Equal(new Vector2(10, 20).x, began.startPos.x);
		Input.SetTouches(new Touch(50, 60, TouchPhase.Ended));
		Engine.Step();
		Assert.True(first == null);
		Assert.Equal(60f, began.endPos.y);
		// ReleaseDeactivator is active while the button is held and inactive after release.
		Input.SetButton(true);
		Engine.Step();
		Assert.True(release.activeSelf);
		Input.SetButton(false);
		Engine.Step();
		Assert.False(release.activeSelf);
		// RandomNumberText shows a number below 999 other than "182", and shows "182" after 150
		// steps.
		Assert.NotEqual("182", numbers.guiText.text);
		Assert.True(int.Parse(numbers.guiText.text) < 999);
		Engine.Run(150);
		Assert.Equal("182", numbers.guiText.text);
	}

	[Theory]
	[InlineData(typeof(homework))]
	[InlineData(typeof(myhomework))]
	public void Homework_logs_the_101_steps_of_the_orbit_each_frame(Type work)
	{
		// Each of the two frames logs 101 orbit steps indexed 0 to 100, starting at X0=3; the
		// second step's X stays between 2.99 and 3.
		With<Camera>(Obj("o")).AddComponent(work);
		Engine.Run(2);
		var lines = Engine.Lines.Where(l => l.Contains("   PX")).ToList();
		Assert.Equal(202, lines.Count);
		Assert.StartsWith("[1] X0=3   PX0=", lines[0]);
		Assert.StartsWith("[1] X100=", lines[100]);
		float x1 = float.Parse(lines[1].Split('=')[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
		Assert.InRange(x1, 2.99f, 3f);
	}

	[Fact]
	public void Ray_test_logs_the_object_under_a_held_click_and_the_camera_keeps_its_aspect()
	{
		var cam = Obj("Camera", z: -10);
		cam.tag = "MainCamera";
		With<camerachange>(With<Camera>(cam));
		With<RayTest01>(Obj("tester"));
		Obj("target", 0, 0, 0, size: 2);
		UnityEngine.Screen.width = 1000; UnityEngine.Screen.height = 1000;
		Engine.Step();
		// Even on a 1000 by 1000 screen, the camera keeps an aspect of 1280/720.
		Assert.Equal(1280f / 720, cam.camera.aspect, 4);
		// A held click at the centre logs the target once per frame, and a click at the corner
		// adds nothing.
		Input.SetMouse(new Vector3(500, 500, 0), true);
		Engine.Run(2);
		Assert.Equal(2, Count(" click object name is target"));
		Input.SetMouse(new Vector3(0, 0, 0), true);
		Engine.Step();
		Assert.Equal(2, Count(" click object name is target"));
	}
}
