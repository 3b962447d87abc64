using System;
using UnityEngine;
using Xunit;

public class SceneFlowTests : Scene
{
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
		Engine.Call(o, "next");
		Engine.Step();
		Assert.Contains("[4] load level " + level, Engine.Lines);
		Assert.True(o == null);
	}

	[Fact]
	public void Loaders_clear_their_music_flags_on_awake()
	{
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
		Engine.LevelBuilder = level => { if (level == "loading") With<loading>(Obj("loading")); };
		MusicKeeper.music = false;
		With<ep0talk0>(With<GUIText>(Obj("talk")));
		var music = With<MusicKeeper>(Obj("music"));
		Engine.Step();
		Assert.True(MusicKeeper.music);
		Application.LoadLevel("loading");
		Engine.Step();
		Assert.True(Loaded("loading") && music);
		Engine.Run(2);
		Assert.False(MusicKeeper.music);
		Assert.True(Said("destroy music") && music == null);
	}
}
