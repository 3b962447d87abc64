using UnityEngine;
using Xunit;

public class TutorialTests : Scene
{
	[Fact]
	public void Teachmain_ball_follows_the_held_pointer_onto_the_screen()
	{
		Screen();
		var ball = Obj("ball", 0, 7, tag: "ball", size: 0.5f);
		With<teachmain>(Obj("main")).GetComponent<teachmain>().ball = ball;
		Engine.Step();
		Assert.False(ball.collider.enabled);
		Input.SetMouse(Pointer(3, -2), true);
		Engine.Step();
		Assert.True(ball.collider.enabled);
		Assert.Equal(new Vector3(3, -2, -0.05f), ball.transform.position);
		Input.SetButton(false);
		Engine.Step();
		Assert.False(ball.collider.enabled);
	}
}
