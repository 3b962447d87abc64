/*
 * Checks the scene-flow scripts through the engine's log: each test builds objects with the Scene
 * helpers, advances frames with Engine.Step or Engine.Run, then reads Engine.Lines for "load
 * level" and other entries, or checks static flags and whether objects still exist. Static inputs
 * the scripts read, such as the music flags, ep0nextsence.nextsence, nextep.myep, songmain.cd and
 * Player2Controller.effectChoice, are assigned inside each test rather than left to earlier
 * values. The Event helper turns one event call into the level name it loads, so the theory tables
 * read as input to scene.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneFlowTests : Scene
{
	/// <summary>
	/// held rows must not load within three frames and then load once next is called; the other
	/// rows must already have loaded within those three frames.
	/// </summary>
	[Theory]
	[InlineData(typeof(logotomain), "newmenu", true)]
	[InlineData(typeof(menutobattle1), "newmusicchose", true)]
	[InlineData(typeof(menutostory1), "newstorymap", true)]
	[InlineData(typeof(loading), "ep0game", true)]
	[InlineData(typeof(loading1), "newbattle1", true)]
	[InlineData(typeof(tobattle2), "newbattle2", true)]
	[InlineData(typeof(toep0clear), "ep0-clear", true)]
	[InlineData(typeof(toep0fail), "ep0-fail", true)]
	[InlineData(typeof(EpisodeZeroPrologueLoader), "ep0-0", true)]
	[InlineData(typeof(EpisodeOneIntroLoader), "ep1-1", true)]
	[InlineData(typeof(EpisodeOneLateLoader), "ep1-3", true)]
	[InlineData(typeof(EpisodeOneEndLoader), "ep1-4", true)]
	[InlineData(typeof(EpisodeOneFinalLoader), "ep1-5", false)]
	[InlineData(typeof(EpisodeOneMidLoader), "ep1-2", false)]
	[InlineData(typeof(EpisodeOneSceneFiveLoader), "ep1-05", false)]
	[InlineData(typeof(EpisodeOneSceneThreeLoader), "ep1-03", false)]
	[InlineData(typeof(EpisodeOneSceneTwoLoader), "ep1-02", false)]
	[InlineData(typeof(EpisodeZeroPartOneLoader), "ep0-1", false)]
	[InlineData(typeof(EpisodeZeroPartTwoLoader), "ep0-2", false)]
	public void Loaders_load_their_level_at_once_or_when_next_lets_them(Type loader, string level, bool held)
	{
		var o = Obj("loader");
		o.AddComponent(loader);
		Engine.Run(3);
		Assert.Equal(!held, Loaded(level));
		if (!held) return;
		// next is called like an animation event, and the following Step is the fourth frame, so
		// the "[4]" tag pins the load to the frame straight after the call.
		Engine.Call(o, "next");
		Engine.Step();
		Assert.Contains("[4] load level " + level, Engine.Lines);
		// The loader object must be gone after the load; the == null check relies on the engine's
		// object equality treating a destroyed object as null.
		Assert.True(o == null);
	}

	[Fact]
	public void Loaders_clear_their_music_flags_on_awake()
	{
		// All five flags start true so each script can be seen clearing only its own: loading
		// clears MusicKeeper, EpisodeOneLateLoader clears One, EpisodeOneEndLoader clears Two, and
		// menutostory1 clears both Three and Four.
		MusicKeeper.music = MusicKeeperOne.music = MusicKeeperTwo.music = MusicKeeperThree.music = MusicKeeperFour.music = true;
		With<loading>(Obj("loading"));
		Engine.Step();
		Assert.False(MusicKeeper.music);
		Assert.True(MusicKeeperOne.music);
		With<EpisodeOneLateLoader>(Obj("late"));
		Engine.Step();
		Assert.False(MusicKeeperOne.music);
		With<EpisodeOneEndLoader>(Obj("end"));
		Engine.Step();
		Assert.False(MusicKeeperTwo.music);
		Assert.True(MusicKeeperThree.music);
		With<menutostory1>(Obj("story"));
		Engine.Step();
		Assert.False(MusicKeeperThree.music || MusicKeeperFour.music);
	}

	[Fact]
	public void Music_is_kept_through_a_level_load_until_loading_clears_its_flag()
	{
		// LevelBuilder runs for the level being loaded, so loading "loading" creates the loading
		// script on that frame as the scene would.
		Engine.LevelBuilder = level => { if (level == "loading") With<loading>(Obj("loading")); };
		MusicKeeper.music = false;
		With<ep0talk0>(With<GUIText>(Obj("talk")));
		var music = With<MusicKeeper>(Obj("music"));
		Engine.Step();
		Assert.True(MusicKeeper.music);
		Application.LoadLevel("loading");
		Engine.Step();
		// A Unity object used as a bool is its existence check: the music object must survive the
		// load while its flag is set.
		Assert.True(Loaded("loading") && music);
		// Two more frames let loading clear the flag, after which the keeper logs "destroy music"
		// and is gone.
		Engine.Run(2);
		Assert.False(MusicKeeper.music);
		Assert.True(Said("destroy music") && music == null);
	}

	/// <summary>Calls the event on a new object holding the script, then runs the frame that loads.</summary>
	static string Event<T>(string method) where T : Component
	{
		// The object gets one frame before the log is cleared, so only entries written by the
		// event and its next frame are searched.
		var o = With<T>(Obj(typeof(T).Name));
		Engine.Step();
		Engine.Lines.Clear();
		Engine.Call(o, method);
		Engine.Step();
		var load = Engine.Lines.Find(l => l.Contains("] load level "));
		// Returns the text after "level " (six characters), so "[5] load level toteach" gives
		// "toteach"; null when nothing loaded.
		return load == null ? null : load.Substring(load.IndexOf("level ") + 6);
	}

	/// <summary>
	/// Choices 1 to 4 map to one scene each; 0 and 5 fall outside and must load nothing.
	/// </summary>
	[Theory]
	[InlineData(1, "toteach")]
	[InlineData(2, "loading")]
	[InlineData(3, "menutostory")]
	[InlineData(4, "toep1game")]
	[InlineData(0, null)]
	[InlineData(5, null)]
	public void Ep0nextsence_loads_the_chosen_scene(int choice, string level)
	{
		ep0nextsence.nextsence = choice;
		Assert.Equal(level, Event<ep0nextsence>("LoadNextScene"));
	}

	/// <summary>
	/// Episode 0 goes back to the menu; in episode 1, cd 1 and 2 pick the two battle routes and cd
	/// 3 loads nothing.
	/// </summary>
	[Theory]
	[InlineData(0, 1, "backmenu")]
	[InlineData(1, 1, "tobattle2")]
	[InlineData(1, 2, "loading1")]
	[InlineData(1, 3, null)]
	public void Music_select_loads_by_episode_and_cd(int episode, int cd, string level)
	{
		nextep.myep = episode;
		songmain.cd = cd;
		Assert.Equal(level, Event<musicchosenextsence>("LoadNextScene"));
	}

	[Fact]
	public void Music_select_starts_with_the_ball_off_and_back_set()
	{
		// back starts false so the script's start can be seen setting it while turning the ball's
		// collider off.
		songmain.back = false;
		var ball = Obj("ball", size: 1);
		With<musicchosenextsence>(Obj("next")).GetComponent<musicchosenextsence>().ball = ball;
		Engine.Step();
		Assert.False(ball.collider.enabled);
		Assert.True(songmain.back);
	}

	[Fact]
	public void Song_and_episode_events_load_their_scenes()
	{
		Assert.Equal("song", Event<SongSelector>("player"));
		Assert.Equal("toep1game", Event<hotblood>("again"));
	}

	/// <summary>
	/// Each row names a role script, its confirm event and the public field holding its animator
	/// object; the field is set by reflection because its name differs per script.
	/// </summary>
	[Theory]
	[InlineData(typeof(joanimation), "ok", "AnimatedObject")]
	[InlineData(typeof(teanimation), "ConfirmScene", "TeAnimatorObject")]
	[InlineData(typeof(tianimation), "ConfirmScene", "TiAnimatorObject")]
	public void Role_animations_confirm_by_player_two_choice_and_reset(Type script, string confirm, string field)
	{
		var face = Anim(Obj("face"));
		face.SetBool("normal1", true);
		face.SetBool("normal2", true);
		Player2Controller.effectChoice = 0;
		var o = Obj("role");
		// AddComponent returns the new script instance, which is the target SetValue writes to.
		script.GetField(field).SetValue(o.AddComponent(script), face.gameObject);
		Engine.Call(o, confirm);
		Engine.Step();
		Assert.True(Loaded("rolebattle2"));
		// With effectChoice 2 the same confirm loads album instead, and reset must clear both
		// normal bools set at the start.
		Player2Controller.effectChoice = 2;
		o = Obj("role");
		script.GetField(field).SetValue(o.AddComponent(script), face.gameObject);
		Engine.Call(o, confirm);
		// Both events are called before the frame runs, so the load and the cleared bools come out
		// of the same Step.
		Engine.Call(o, "reset");
		Engine.Step();
		Assert.True(Loaded("album"));
		Assert.False(face.GetBool("normal1") || face.GetBool("normal2"));
	}

	[Fact]
	public void Each_music_keeper_stays_through_a_load_while_its_flag_is_set()
	{
		var one = With<MusicKeeperOne>(Obj("one"));
		var two = With<MusicKeeperTwo>(Obj("two"));
		var three = With<MusicKeeperThree>(Obj("three"));
		var play = With<sencemusicplay>(With<AudioSource>(Obj("song")));
		Engine.Step();
		Assert.True(play.audio.isPlaying);
		Application.LoadLevel("next");
		// The builder is set after LoadLevel but before the frame that performs the load, so it
		// still runs for this level and creates MusicKeeperFour.
		Engine.LevelBuilder = level => With<MusicKeeperFour>(Obj("four"));
		Engine.Step();
		// After the load one, two and three remain while the object playing the scene music does
		// not.
		Assert.True(one && two && three && play == null);
		Engine.Run(2);
		Assert.True(MusicKeeperFour.music && one && two);
		Assert.False(three);
		// Clearing One's and Four's flags removes both objects on the next frame, while Two keeps
		// its flag and stays.
		MusicKeeperOne.music = MusicKeeperFour.music = false;
		Engine.Step();
		Assert.False(one || GameObject.Find("four"));
		Assert.True(two);
	}
}
