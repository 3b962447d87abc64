// Stand-in for the Unity engine: time, input, physics, randomness, logging, levels and the screen,
// each doing plainly what the game's scripts ask of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public Touch(float x, float y, TouchPhase phase) { position = new Vector2(x, y); this.phase = phase; }
	}

	public enum KeyCode { None, Escape, U, Z }

	public static class Input
	{
		static bool button, wasButton;
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition { get; private set; }

		/// <summary>
		/// Only button 0 exists here, so any other index always reads false; Unity also reports
		/// buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && button && !wasButton; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && !button && wasButton; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>Host: the pointer for the coming frame, and whether button 0 is held.</summary>
		public static void SetMouse(Vector3 position, bool held) { mousePosition = position; button = held; }
		public static void SetMouse(Vector3 position) { mousePosition = position; }
		/// <summary>Host: the button alone, the pointer staying where it is.</summary>
		public static void SetButton(bool held) { button = held; }
		/// <summary>Host: a key pressed in the coming frame, released in the one after.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }
		/// <summary>Host: the touches of the coming frames.</summary>
		public static void SetTouches(params Touch[] t) { touches = t; }

		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static void EndFrame()
		{
			wasButton = button;
			up.Clear(); up.UnionWith(down); down.Clear();
		}
		internal static void BeginFrame() { down.UnionWith(pressed); up.ExceptWith(pressed); pressed.Clear(); }
		internal static void Reset()
		{
			button = wasButton = false; down.Clear(); up.Clear(); pressed.Clear();
			touches = new Touch[0]; mousePosition = Vector3.zero;
		}
	}

	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			var hits = new List<RaycastHit>();
			foreach (var c in Engine.Colliders())
			{
				float d;
				if (Enter(ray, c, out d) && d <= distance)
					hits.Add(new RaycastHit { collider = c, point = ray.origin + ray.direction * d, distance = d });
			}
			// Farthest first, nearest last.
			return hits.OrderByDescending(h => h.distance).ToArray();
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) { return RaycastAll(new Ray(origin, direction), distance); }

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity)
		{
			var all = RaycastAll(ray, distance);
			hit = all.Length > 0 ? all[all.Length - 1] : default(RaycastHit);
			return all.Length > 0;
		}

		// Where the ray enters the collider's box, from outside it.
		static bool Enter(Ray ray, Collider c, out float enter)
		{
			Vector3 centre = c.transform.position, half = c.HalfExtents;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { centre.x - half.x, centre.y - half.y, centre.z - half.z }, hi = { centre.x + half.x, centre.y + half.y, centre.z + half.z };
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) { enter = 0; return false; } continue; }
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(a, b));
				tmax = Math.Min(tmax, Math.Max(a, b));
			}
			enter = tmin;
			return tmin <= tmax && tmin >= 0;
		}

		internal static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, h = a.HalfExtents + b.HalfExtents;
			return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y && Math.Abs(d.z) <= h.z;
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run draws the same numbers until a seed is set; Unity seeds
		/// itself differently on each start.
		/// </summary>
		static System.Random rng = new System.Random(0);
		public static int seed { set { rng = new System.Random(value); } }
		/// <summary>min included, max excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) { return min + (float)(rng.Next(int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : Engine.Format(message)); }
		/// <summary>
		/// Both draw nothing here, while Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public class AsyncOperation
	{
		internal string level;
		public bool allowSceneActivation = true;
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { level = name };
			Engine.loading.Add(op);
			return op;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields set by the host and do not reflect any real screen; Unity reports
		/// them through read-only properties.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Handheld
	{
		/// <summary>
		/// Writes the word to the log and does not vibrate a device as Unity does.
		/// </summary>
		public static void Vibrate() { Engine.Log("vibrate"); }
	}
}
