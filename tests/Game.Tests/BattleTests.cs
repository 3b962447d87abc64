using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
	GameObject ball, hit;

	/// <summary>battlemain02 with its four balls, bars, stop button and effects.</summary>
	battlemain02 RingBattle()
	{
		Screen();
		var main = Obj("battle").AddComponent<battlemain02>();
		main.ball = ball = Obj("ball", 0, 7, tag: "ball", size: 0.5f);
		main.ball1 = Obj("ball1", 0, 7, tag: "ball", size: 0.5f);
		main.ball2 = Obj("ball2", 0, 7, tag: "ball", size: 0.5f);
		main.ball3 = Obj("ball3", 0, 7, tag: "ball", size: 0.5f);
		var bars = Anim(Obj("bars"));
		main.area1animation = main.area2animation = main.area3animation = main.area4animation = bars;
		main.area5animation = main.area6animation = main.area7animation = main.area8animation = bars;
		main.HealthBarLeft = Obj("left"); main.HealthBarRight = Obj("right");
		main.HealthBarLeftBack = Obj("leftback"); main.HealthBarRightBack = Obj("rightback");
		main.stopmenu = Prefab("stopmenu");
		main.stopbutton = Obj("stop", 9, -6, size: 1, trigger: true);
		main.ready = Anim(Obj("ready"));
		main.lefthit = hit = Prefab("lefthit");
		main.righthit = Prefab("righthit");
		return main;
	}

	[Fact]
	public void A_touch_that_brings_a_ball_onto_a_ring_a_second_after_its_start_is_perfect()
	{
		RingBattle();
		var ring = Obj("ring", -8.83f, 4.14f);
		var left = Obj("leftring", -8.83f, 4.14f, size: 1.5f, trigger: true);
		var right = Obj("rightring", -8.83f, 4.14f, size: 0.1f);
		left.transform.parent = right.transform.parent = ring.transform;
		var point = left.AddComponent<battle2lpoint1>();
		point.ring = ring; point.leftring = left; point.rightring = right;
		point.miss = Prefab("miss"); point.BadEffect = Prefab("bad"); point.good = Prefab("good");
		point.prefect = Prefab("perfect"); point.lefthit = hit;
		Anim(left); Anim(right);
		Engine.Run(48);
		Input.SetTouches(new Touch(Pointer(-8.83f, 4.14f).x, Pointer(-8.83f, 4.14f).y, TouchPhase.Began));
		Engine.Step();
		Input.SetTouches(new Touch(Pointer(-8.83f, 4.14f).x, Pointer(-8.83f, 4.14f).y, TouchPhase.Moved));
		Engine.Run(3);
		Assert.Equal(1, battlemain02.lprefect);
		Assert.True(Said("instantiate perfect(Clone) at (-8.83, 4.14, 0.00)"));
		Assert.False(left.collider.enabled);
	}
}
