using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects for a test on a fresh engine stand-in, as a scene would hold them.</summary>
public abstract class Scene
{
	protected Scene() { Engine.Reset(); }

	/// <summary>An object; size gives it a box collider, trigger makes that a trigger.</summary>
	protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", float size = 0, bool trigger = false)
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		if (size > 0) { var c = o.AddComponent<Collider>(); c.size = new Vector3(size, size, size); c.isTrigger = trigger; }
		return o;
	}

	protected static GameObject Prefab(string name) { var o = Obj(name); o.isPrefab = true; return o; }

	protected static GameObject With<T>(GameObject o) where T : Component { o.AddComponent<T>(); return o; }

	/// <summary>The camera at z -10 and the "screen" at z 0 that the pointer rays land on.</summary>
	protected static void Screen()
	{
		With<Camera>(Obj("Main Camera", z: -10, tag: "MainCamera"));
		Obj("screen", tag: "screen").AddComponent<Collider>().size = new Vector3(40, 24, 0.1f);
	}

	/// <summary>Where the pointer must be for its ray to land on the screen at (x, y).</summary>
	protected static Vector3 Pointer(float x, float y)
	{
		float reach = 9.95f * (float)System.Math.Tan(System.Math.PI / 6);
		return new Vector3((x / (reach * 1280f / 720) + 1) / 2 * 1280, (y / reach + 1) / 2 * 720, 0);
	}

	protected static bool Said(string text) { return Engine.Lines.Any(l => l.EndsWith("] " + text)); }
	protected static int Count(string text) { return Engine.Lines.Count(l => l.EndsWith("] " + text)); }
	protected static bool Loaded(string level) { return Said("load level " + level); }
	protected static Animator Anim(GameObject o) { return o.GetComponent<Animator>() ?? o.AddComponent<Animator>(); }

	/// <summary>One click: the button pressed for a frame, then released for a frame.</summary>
	protected static void Click()
	{
		Input.SetButton(true);
		Engine.Step();
		Input.SetButton(false);
		Engine.Step();
	}

	/// <summary>The pointer's ball of the dialogue and tutorial scenes: teachmain moves it and turns its collider on while held.</summary>
	protected static void PointerBall()
	{
		Screen();
		With<teachmain>(Obj("pointer")).GetComponent<teachmain>().ball = Obj("ball", 0, 7, tag: "ball", size: 0.3f);
	}

	protected static void Press(float x, float y) { Input.SetMouse(Pointer(x, y), true); Engine.Step(); }
	protected static void Release() { Input.SetButton(false); Engine.Step(); }
	/// <summary>A tap held for two frames: a ball's trigger takes one frame after it moves.</summary>
	protected static void Tap(float x, float y) { Press(x, y); Press(x, y); Release(); }

}
