/*
 * Drives a whole line battle through the scene helpers and checks what the players, the spawner,
 * the gauges and the menus leave behind. LineBattle builds one scene with battlemain, a
 * LineSpawner holding a Gline prefab, and both players. Most tests then step the engine past the
 * start delay and either touch lines with Touch or press menu buttons placed by Button. Much of
 * the checked state is static (SelectedMode, effectChoice, GetCount, gameover, musictime1,
 * LastGoalPlayer), so LineBattle sets the selection statics before adding any component, and the
 * game-over test calls Engine.Reset before building a second battle. The score-board tests build a
 * ScoreDisplay through Board and read its drawn digits from the engine log with Digit.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LineBattleTests : Scene
{
	battlemain main;
	PlayerOneBattle one;
	Player2Controller two;

	/// <summary>
	/// A touchable menu button: a unit-sized collider under the given tag, a Renderer that the
	/// press swap toggles, and an AudioSource for the press sound, as the stop test's "resume1
	/// audio play" shows.
	/// </summary>
	static GameObject Button(string name, float x, float y, string tag)
	{
		return With<AudioSource>(With<Renderer>(Obj(name, x, y, tag: tag, size: 1)));
	}

	/// <summary>The line battle: battlemain with its balls, menu buttons and life ball, the spawner and both players.</summary>
	void LineBattle(int mode = 3, int choice = 2, float musictime = 0)
	{
		// Both selection statics are set before the players exist, because the character test
		// shows they decide which of each player's three characters is kept.
		PlayerOneBattle.SelectedMode = mode;
		Player2Controller.effectChoice = choice;
		Screen();
		main = Obj("battle").AddComponent<battlemain>();
		main.musictime = musictime;
		main.ball = Obj("ball", -6, 7, tag: "ball1", size: 0.5f);
		main.ball1 = Obj("ball1", 6, 7, tag: "ball2", size: 0.5f);
		main.ready = With<AudioSource>(Obj("ready"));
		main.stopmenu = Anim(Obj("stopmenu")).gameObject;
		main.record = Anim(Obj("record")).gameObject;
		main.lifeball = Obj("lifeball");
		var tags = new[] { "gamestop", "stopmenu", "stopresume", "stopretry", "stopsong", "gamenext", "gameagain" };
		var fields = new[] { "gamestop", "menu", "resume", "retry", "song", "gamenext", "gameagain" };
		// Each button pair is found by name through reflection. The "1" object is the touchable
		// one under tags[i], stacked at x = -8 from y = 5 down in steps of 1.5 (gamestop1 at 5,
		// menu1 at 3.5, down to gameagain1 at -4), so a touch meets only one of them. The "2"
		// object is the pressed sprite that the stop test sees swap with it.
		for (int i = 0; i < tags.Length; i++)
		{
			typeof(battlemain).GetField(fields[i] + "1").SetValue(main, Button(fields[i] + "1", -8, 5 - 1.5f * i, tags[i]));
			typeof(battlemain).GetField(fields[i] + "2").SetValue(main, With<Renderer>(Obj(fields[i] + "2")));
		}
		var spawner = Obj("spawner").AddComponent<LineSpawner>();
		// In the Gline prefab, line1 and line2 are trigger colliders that catch a ball, and line3
		// is the part the missed-line test sees grow. All three are parented under the prefab so
		// each clone carries its own.
		var g = Prefab("gline");
		var gline = g.AddComponent<Gline>();
		gline.lineSpeed = 4;
		gline.line1 = With<Renderer>(Obj("line1", size: 1, trigger: true));
		gline.line2 = With<Renderer>(Obj("line2", size: 1, trigger: true));
		gline.line3 = Obj("line3");
		foreach (var line in new[] { gline.line1, gline.line2, gline.line3 }) line.transform.parent = g.transform;
		// Each catching half gets a Glinehit wired to all three parts and to the prefab root, so a
		// hit on either half can act on the whole line.
		foreach (var line in new[] { gline.line1, gline.line2 })
		{
			var hit = line.AddComponent<Glinehit>();
			hit.line1 = gline.line1; hit.line2 = gline.line2; hit.line3 = gline.line3; hit.gline = g;
		}
		spawner.gline = g;
		one = Obj("one").AddComponent<PlayerOneBattle>();
		// The gauges start at x = -4 for player one and x = 4 for player two; the tests read
		// catches and attacks as movement away from these points.
		one.hp1 = Obj("hp1", -4); one.hp2 = Obj("hp2", -4);
		one.NormalObject = Obj("normal"); one.SecondObject = Obj("second"); one.ThirdObject = Obj("third");
		two = Obj("two").AddComponent<Player2Controller>();
		two.HpOne = Obj("HpOne", 4); two.HpTwo = Obj("HpTwo", 4);
		two.JoCharacter = Obj("jo2"); two.TiCharacter = Obj("ti2"); two.TeCharacter = Obj("te2");
	}

	/// <summary>
	/// A held touch: a moving touch at the pointer point for (x, y) plus the button down. The
	/// player-two test shows that a touch without the button catches nothing.
	/// </summary>
	static void Touch(float x, float y)
	{
		var p = Pointer(x, y);
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Moved));
		Input.SetButton(true);
	}

	[Fact]
	public void After_three_seconds_the_music_starts_lines_come_and_a_held_catch_scores()
	{
		LineBattle();
		// After 149 steps the ready music is still silent and time is frozen at scale 0.
		Engine.Run(149);
		Assert.False(main.ready.audio.isPlaying);
		Assert.Equal(0f, Time.timeScale);
		// Three more steps start both the music and time. The loop after them steps until the
		// spawner logs its first clone, capped at frame 400 so a spawner that never fires fails
		// the asserts instead of hanging.
		Engine.Run(3);
		Assert.True(main.ready.audio.isPlaying);
		Assert.Equal(1f, Time.timeScale);
		while (!Engine.Lines.Exists(l => l.Contains("instantiate gline(Clone)")) && Engine.frame < 400) Engine.Step();
		Assert.Equal(3, battlemain.musictime1);
		var line = GameObject.Find("gline(Clone)");
		float y = line.transform.position.y;
		// Each line comes at one of three lane heights; the touch below uses the clone's own y so
		// it lands on whichever lane was picked.
		Assert.Contains(y, new[] { 0.51f, -0.44f, -1.37f });
		Touch(-5.5f, y);
		Engine.Run(25);
		// One caught line scores once for player one, counts as a miss for player two, and moves
		// hp1 from -4 to -3.85.
		Assert.Equal(1, PlayerOneBattle.GetCount);
		Assert.Equal(1, Player2Controller.p2miss);
		Assert.Equal(-3.85f, one.hp1.transform.position.x, 4);
		// Thirty steps on, the caught line is destroyed, and the unchanged count shows a held
		// touch doesn't score twice. `line == null` relies on Unity's overloaded equality for
		// destroyed objects.
		Engine.Run(30);
		Assert.True(line == null);
		Assert.Equal(1, PlayerOneBattle.GetCount);
	}

	[Fact]
	public void A_line_that_nobody_catches_closes_fades_and_goes()
	{
		// The battle starts its music clock at 2 here, and nobody touches the line.
		LineBattle(musictime: 2);
		Engine.Run(151);
		while (!Engine.Lines.Exists(l => l.Contains("instantiate gline(Clone)"))) Engine.Step();
		var line = GameObject.Find("gline(Clone)");
		var gline = line.GetComponent<Gline>();
		// Sixty steps after the spawn, the untouched line has stopped, turned both catching
		// colliders off and begun growing line3. Thirty steps later it is gone, with no score for
		// either side.
		Engine.Run(60);
		Assert.Equal(0f, gline.lineSpeed);
		Assert.False(gline.line1.collider.enabled || gline.line2.collider.enabled);
		Assert.True(gline.line3.transform.localScale.x > 0);
		Engine.Run(30);
		Assert.True(line == null);
		Assert.Equal(0, PlayerOneBattle.GetCount + Player2Controller.GetCount);
	}

	[Fact]
	public void Player_two_catches_on_the_right_and_a_release_catches_nothing()
	{
		LineBattle(musictime: 2);
		Engine.Run(151);
		while (!Engine.Lines.Exists(l => l.Contains("instantiate gline(Clone)"))) Engine.Step();
		float y = GameObject.Find("gline(Clone)").transform.position.y;
		// A touch on player two's side at x = 5.5, without the button held.
		var p = Pointer(5.5f, y);
		Input.SetTouches(new Touch(p.x, p.y, TouchPhase.Moved));
		Engine.Run(25);
		Assert.Equal(0, Player2Controller.GetCount);
		while (!Engine.Lines.Exists(l => l.Contains("instantiate gline(Clone)") && l != Engine.Lines.First(k => k.Contains("instantiate gline(Clone)")))) Engine.Step();
		// y is read again from the line found after a second spawn log line that differs from the
		// first; the held touch then catches that line.
		y = GameObject.Find("gline(Clone)").transform.position.y;
		Touch(5.5f, y);
		Engine.Run(25);
		// Player two's catch mirrors player one's: one point, a miss for the other side, and HpOne
		// moving from 4 to 3.55.
		Assert.Equal(1, Player2Controller.GetCount);
		Assert.Equal(1, PlayerOneBattle.p1miss);
		Assert.Equal(3.55f, two.HpOne.transform.position.x, 4);
	}

	[Fact]
	public void Full_gauges_move_the_life_ball_by_each_side_weight_and_stop_time_at_three()
	{
		LineBattle(mode: 3, choice: 2);
		Engine.Run(152);
		// Player one scores 48 points, one per step, by setting LastGoalPlayer before each step.
		// At the sixth point hp1 has reached -3, the same position the attack-effect test uses as
		// its first threshold.
		for (int point = 1; point <= 4 * 12; point++)
		{
			battlemain.LastGoalPlayer = 1;
			Engine.Step();
			if (point == 6) Assert.Equal(-3f, one.hp1.transform.position.x);
		}
		// After the last point the life ball sits at 3, time stops, and hp2 is back at -4, so the
		// full gauge was spent.
		Engine.Step();
		Assert.Equal(3f, main.lifeball.transform.position.x);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(-4f, one.hp2.transform.position.x);
		// Four points for player two move the life ball back by 0.25 to 2.75 and leave HpOne at 4
		// again; at the second point HpOne stood at 3.1.
		for (int point = 0; point < 4; point++)
		{
			battlemain.LastGoalPlayer = 2;
			Engine.Step();
			if (point == 1) Assert.Equal(3.1f, two.HpOne.transform.position.x);
		}
		Engine.Step();
		Assert.Equal(2.75f, main.lifeball.transform.position.x, 4);
		Assert.Equal(4f, two.HpOne.transform.position.x);
	}

	[Fact]
	public void At_second_83_the_music_stops_and_the_game_is_over()
	{
		// With the music clock starting at 82.5, the game is still on after 199 steps and over
		// four steps later. At that point the ready music stops, the record animation starts, and
		// the spawner is destroyed.
		LineBattle(musictime: 82.5f);
		Engine.Run(151 + 48);
		Assert.Equal(0, battlemain.gameover);
		Engine.Run(4);
		Assert.Equal(1, battlemain.gameover);
		Assert.True(Said("ready audio stop") && Anim(main.record).GetBool("record"));
		Assert.True(GameObject.Find("spawner") == null);

		// A fresh battle after Engine.Reset starts with gameover at 0 and a live spawner, so the
		// flag from the previous game doesn't end the new one.
		Engine.Reset();
		LineBattle();
		Engine.Run(5);
		Assert.Equal(0, battlemain.gameover);
		Assert.True(GameObject.Find("spawner"));
	}

	/// <summary>
	/// The modes cross over: mode 2 keeps ThirdObject ("third") and mode 3 keeps SecondObject
	/// ("second"), while choices 1 to 3 keep jo2, ti2 and te2 in order.
	/// </summary>
	[Theory]
	[InlineData(1, "normal", 1, "jo2")]
	[InlineData(2, "third", 2, "ti2")]
	[InlineData(3, "second", 3, "te2")]
	public void Each_player_keeps_the_character_of_its_choice(int mode, string kept1, int choice, string kept2)
	{
		LineBattle(mode, choice);
		Engine.Step();
		// After one step every unselected character object is gone, and the survivors are listed
		// in search order.
		var left = new[] { "normal", "second", "third", "jo2", "ti2", "te2" }.Where(n => GameObject.Find(n)).ToArray();
		Assert.Equal(new[] { kept1, kept2 }, left);
	}

	/// <summary>
	/// gamenext1 loads "song" and gameagain1 loads "loading1" on the press itself; song1 and menu1
	/// load only on release.
	/// </summary>
	[Theory]
	[InlineData("gamenext1", true, "song")]
	[InlineData("gameagain1", true, "loading1")]
	[InlineData("song1", false, "song")]
	[InlineData("menu1", false, "menu")]
	public void Menu_buttons_load_their_scenes(string button, bool onPress, string level)
	{
		LineBattle();
		Engine.Run(152);
		var b = GameObject.Find(button).transform.position;
		Touch(b.x, b.y);
		Engine.Step();
		Assert.Equal(onPress, Loaded(level));
		Input.SetButton(false);
		Engine.Step();
		Assert.True(Loaded(level));
	}

	[Fact]
	public void Stop_pauses_the_music_and_resume_brings_time_and_music_back()
	{
		LineBattle();
		Engine.Run(152);
		// A press and release at x = 25, away from every collider, must not throw before the stop
		// button is touched.
		Press(25, 0);
		Release();
		Assert.DoesNotContain(Engine.Lines, l => l.Contains("exception"));
		var b = main.gamestop1.transform.position;
		Touch(b.x, b.y);
		Engine.Run(2);
		// Touching stop raises the stop menu, pauses the ready music and swaps to the pressed
		// sprite; releasing swaps the sprite back.
		Assert.True(Anim(main.stopmenu).GetBool("stop") && Said("ready audio pause"));
		Assert.True(main.gamestop2.renderer.enabled && !main.gamestop1.renderer.enabled);
		// Time is frozen by hand so the resume release below has a zero scale to restore.
		Time.timeScale = 0;
		Input.SetButton(false);
		Engine.Step();
		Assert.True(main.gamestop1.renderer.enabled && !main.gamestop2.renderer.enabled);
		b = main.resume1.transform.position;
		Touch(b.x, b.y);
		Engine.Step();
		// Resume reacts on press with its pressed sprite and sound. On release it restores time,
		// lowers the stop menu, and turns the retry, song and menu colliders off; the music plays
		// again one step later.
		Assert.True(main.resume2.renderer.enabled && Said("resume1 audio play"));
		Input.SetButton(false);
		Engine.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Anim(main.stopmenu).GetBool("stop"));
		Assert.False(main.retry1.collider.enabled || main.song1.collider.enabled || main.menu1.collider.enabled);
		Engine.Step();
		Assert.True(main.ready.audio.isPlaying);
		b = main.retry1.transform.position;
		// Retry's collider is turned back on by hand to reach it. After its press and release
		// retry stays enabled while song and resume are off.
		main.retry1.collider.enabled = true;
		Touch(b.x, b.y);
		Engine.Step();
		Input.SetButton(false);
		Engine.Step();
		Assert.True(main.retry1.collider.enabled && !main.song1.collider.enabled && !main.resume1.collider.enabled);
	}

	[Theory]
	[InlineData(typeof(PlayerOneAttackFx), "jo", 1)]
	[InlineData(typeof(PlayerOneTiAttackFx), "ti", 1)]
	[InlineData(typeof(Player1Projectiles), "te", 1)]
	[InlineData(typeof(Player2JoProjectiles), "jo", 2)]
	[InlineData(typeof(Player2TeProjectiles), "te", 2)]
	[InlineData(typeof(Player2TiProjectiles), "ti", 2)]
	public void Attack_effects_fire_at_the_gauge_thresholds_and_hit_on_playerhit(Type fx, string who, int side)
	{
		// The effect script is added alone on its own object. Its fire, ray and hit fields are
		// found through the who prefix, for example jofire, joray and johit.
		LineBattle(0, 0);
		var o = Obj("fx");
		var s = o.AddComponent(fx);
		var fire = fx.GetField(who + "fire");
		fire.SetValue(s, Obj("fire"));
		fx.GetField(who + "ray").SetValue(s, Obj("ray"));
		fx.GetField(who + "hit").SetValue(s, Anim(Obj("hit")).gameObject);
		var rest = Obj("rest").AddComponent<hitrest>();
		rest.hitanimation = GameObject.Find("hit");
		// first and second are the side's two gauges, and sign points toward that side's edge.
		// This lets one set of asserts serve both players: side 1 uses hp1 and hp2 at negative x,
		// side 2 uses HpOne and HpTwo at positive x.
		GameObject first = side == 1 ? one.hp1 : two.HpOne, second = side == 1 ? one.hp2 : two.HpTwo;
		float sign = side == 1 ? -1 : 1;
		Engine.Run(2);
		Assert.False(Engine.Lines.Exists(l => l.Contains("(Clone)")));
		// Moving the first gauge to -3 (or 3.1) spawns one fire clone; moving the second to ±3.5
		// then adds one ray clone. These are the positions the gauge test reaches at player one's
		// sixth point and player two's second.
		first.transform.position = new Vector3(side == 1 ? -3 : 3.1f, 0, 0);
		Engine.Run(3);
		Assert.Equal(1, Engine.Lines.Count(l => l.Contains("instantiate fire(Clone)")));
		Assert.False(Engine.Lines.Exists(l => l.Contains("ray(Clone)")));
		second.transform.position = new Vector3(sign * 3.5f, 0, 0);
		Engine.Run(3);
		Assert.Equal(1, Engine.Lines.Count(l => l.Contains("instantiate ray(Clone)")));
		// With playerhit naming this side, one Update plays the hit animation, and hitrest's
		// ResetHitAnimation clears it again.
		battlemain.playerhit = side;
		Engine.Call(o, "Update");
		Assert.True(Anim(rest.hitanimation).GetBool("hit"));
		Engine.Call(rest.gameObject, "ResetHitAnimation");
		// Dropping the second gauge to ±3.15 logs the fire and ray clones being destroyed, with no
		// line for destroying the fire template.
		second.transform.position = new Vector3(sign * 3.15f, 0, 0);
		Engine.Run(2);
		Assert.True(Said("destroy fire(Clone)") && Said("destroy ray(Clone)") && !Said("destroy fire"));
		Assert.False(Anim(rest.hitanimation).GetBool("hit"));
		int fires = Engine.Lines.Count(l => l.Contains("instantiate fire(Clone)"));
		// Raising the second gauge to ±4 spawns exactly one more fire clone.
		second.transform.position = new Vector3(sign * 4, 0, 0);
		Engine.Run(2);
		Assert.Equal(fires + 1, Engine.Lines.Count(l => l.Contains("instantiate fire(Clone)")));
	}

	[Theory]
	[InlineData(typeof(jonormal), "jo")]
	[InlineData(typeof(tenormal), "te")]
	[InlineData(typeof(tinormal), "ti")]
	public void Idle_animations_play_by_their_random_number_reset_and_freeze_at_game_over(Type idle, string who)
	{
		var o = Obj("idle");
		var s = o.AddComponent(idle);
		var animator = Anim(Obj("body"));
		idle.GetField(who + "battle").SetValue(s, animator.gameObject);
		var number = idle.GetField(who + "normal1");
		// gameover is cleared first because the idle scripts freeze at game over, as the end of
		// this test shows.
		battlemain.gameover = 0;
		Engine.Step();
		var seen = new System.Collections.Generic.HashSet<int>();
		// Forty draws give the random number room to take every value; the set seen must be
		// exactly {1, 2, 3}.
		for (int i = 0; i < 40; i++)
		{
			Engine.Call(o, who + "Random");
			seen.Add((int)number.GetValue(s));
		}
		Assert.Equal(new[] { 1, 2, 3 }, seen.OrderBy(n => n));
		// Number 3 plays normal1 and number 2 plays normal2. In between, reset clears normal1 and
		// puts the number back to 0.
		number.SetValue(s, 3);
		Engine.Call(o, who + "play");
		Assert.True(animator.GetBool("normal1") && !animator.GetBool("normal2"));
		Engine.Call(o, "reset");
		Assert.False(animator.GetBool("normal1"));
		Assert.Equal(0, (int)number.GetValue(s));
		number.SetValue(s, 2);
		Engine.Call(o, who + "play");
		Assert.True(animator.GetBool("normal2"));
		// Once gameover is 1, a single step disables the animator.
		battlemain.gameover = 1;
		Engine.Step();
		Assert.False(animator.enabled);
	}

	/// <summary>
	/// Builds a ScoreDisplay with the digit, ten-marker and winner prefabs, and sets both players'
	/// counts and the life-ball x. After one step it calls each drawing method by name, with winner
	/// and record last.
	/// </summary>
	ScoreDisplay Board(int one, int two, float lifeball)
	{
		var board = Obj("board").AddComponent<ScoreDisplay>();
		for (int d = 0; d < 10; d++) typeof(ScoreDisplay).GetField("Digit" + d).SetValue(board, Prefab("Digit" + d));
		board.TenMarker = Prefab("ten");
		board.Player1WinObject = Prefab("p1win");
		board.Player2WinObject = Prefab("p2win");
		board.lifeball = Obj("lifeball", lifeball);
		board.record2 = Anim(Obj("record2")).gameObject;
		PlayerOneBattle.GetCount = one;
		Player2Controller.GetCount = two;
		Engine.Step();
		foreach (var e in new[] { "creatgten", "creatg10", "creatgone", "creatgallten", "creatgallone", "creatmten", "creatm10", "creatmone", "creatmallten", "creatmallone", "winner", "record" })
			Engine.Call(board.gameObject, e);
		return board;
	}

	static bool Digit(int d, float x, float y)
	{
		// Matches the engine's instantiate log line, with coordinates in invariant culture to two
		// decimals. For example, Digit(7, -1.75f, 0.45f) looks for "instantiate Digit7(Clone) at
		// (-1.75, 0.45, 0.00)".
		return Said(string.Format(System.Globalization.CultureInfo.InvariantCulture, "instantiate Digit{0}(Clone) at ({1:0.00}, {2:0.00}, 0.00)", d, x, y));
	}

	[Theory]
	[InlineData(27, 9, 1f)]
	[InlineData(40, 43, -1f)]
	public void The_score_board_shows_each_count_what_is_left_of_43_and_the_winner(int p1, int p2, float lifeball)
	{
		var board = Board(p1, p2, lifeball);
		// Each count is drawn as two digits on the 0.45 row, and what is left of 43 on the -0.08
		// row. Player one starts at x = -2 and player two at 2, with digits 0.25 apart. For 27 and
		// 9 this draws 2 and 7 at -2 and -1.75, and 0 and 9 at 2 and 2.25; the leftovers 16 and 34
		// go on the lower row.
		Assert.True(Digit(p1 / 10, -2, 0.45f) && Digit(p1 % 10, -1.75f, 0.45f));
		Assert.True(Digit(p2 / 10, 2, 0.45f) && Digit(p2 % 10, 2.25f, 0.45f));
		Assert.True(Digit((43 - p1) / 10, -2, -0.08f) && Digit((43 - p1) % 10, -1.75f, -0.08f));
		Assert.True(Digit((43 - p2) / 10, 2, -0.08f) && Digit((43 - p2) % 10, 2.25f, -0.08f));
		// The 43 itself is drawn as a 4 at (-1.25, 0.45) and a 3 at (3, -0.08), and two ten
		// markers are placed at x = -1.5.
		Assert.True(Digit(4, -1.25f, 0.45f) && Digit(3, 3, -0.08f));
		Assert.Equal(2, Engine.Lines.Count(l => l.Contains("ten(Clone) at (-1.50")));
		// A positive life ball makes player one the winner at (0, -1.25) and a negative one makes
		// player two the winner; only that winner's object is drawn.
		Assert.True(Said("instantiate " + (lifeball > 0 ? "p1win" : "p2win") + "(Clone) at (0.00, -1.25, 0.00)"));
		Assert.False(Engine.Lines.Exists(l => l.Contains(lifeball > 0 ? "p2win" : "p1win")));
		Assert.True(Anim(board.record2).GetBool("record2"));
	}
}
