// Stand-in for the engine's player: builds a scene from a scene file (JSON), runs its frames with the
// file's input through the engine stand-in, and prints what a player would see, then the end state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

static class Program
{
	static readonly Assembly game = Assembly.Load("Assembly-CSharp");
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	static int Main(string[] args)
	{
		if (args.Length != 1) { Console.Error.WriteLine("usage: UnityPlayer SCENE.json"); return 2; }
		var path = Path.GetFullPath(args[0]);
		var scene = JsonDocument.Parse(File.ReadAllText(path)).RootElement;
		Engine.Reset();
		Engine.Echo = true;
		JsonElement v;
		if (scene.TryGetProperty("frameTime", out v)) Engine.frameTime = v.GetSingle();
		if (scene.TryGetProperty("screen", out v)) { Screen.width = v[0].GetInt32(); Screen.height = v[1].GetInt32(); }
		if (scene.TryGetProperty("seed", out v)) UnityEngine.Random.seed = v.GetInt32();
		Engine.LevelBuilder = level =>
		{
			// A level with no file next to the scene builds nothing and raises no error, whereas
			// Unity logs an error for a level it cannot load.
			var file = Path.Combine(Path.GetDirectoryName(path), level + ".json");
			if (File.Exists(file)) Build(JsonDocument.Parse(File.ReadAllText(file)).RootElement);
		};
		Build(scene);
		var steps = scene.TryGetProperty("steps", out v) ? v.EnumerateArray().ToList() : new List<JsonElement>();
		int frames = scene.TryGetProperty("frames", out v) ? v.GetInt32() : 1;
		for (int f = 1; f <= frames; f++)
		{
			var now = steps.Where(s => s.GetProperty("frame").GetInt32() == f).ToList();
			foreach (var step in now) Input(step);
			Engine.Step(() => { foreach (var step in now) Events(step); });
		}
		PrintState();
		return 0;
	}

	static void Build(JsonElement scene)
	{
		JsonElement v;
		if (scene.TryGetProperty("statics", out v))
			foreach (var p in v.EnumerateObject())
			{
				int dot = p.Name.LastIndexOf('.');
				// Static fields of game types can be preset here, which a Unity scene cannot do,
				// because Unity serializes no static fields.
				var field = game.GetType(p.Name.Substring(0, dot)).GetField(p.Name.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				field.SetValue(null, Value(p.Value, field.FieldType));
			}
		if (!scene.TryGetProperty("objects", out v)) return;
		var specs = v.EnumerateArray().ToList();
		var made = specs.Select(s => new GameObject(s.GetProperty("name").GetString())).ToList();
		for (int i = 0; i < specs.Count; i++)
		{
			JsonElement s = specs[i], p;
			var o = made[i];
			if (s.TryGetProperty("tag", out p)) o.tag = p.GetString();
			if (s.TryGetProperty("parent", out p)) o.transform.parent = Named(p.GetString()).transform;
			o.transform.localPosition = s.TryGetProperty("position", out p) ? Vector(p) : Vector3.zero;
			if (s.TryGetProperty("scale", out p)) o.transform.localScale = Vector(p);
			if (s.TryGetProperty("active", out p)) o.SetActive(p.GetBoolean());
			if (s.TryGetProperty("prefab", out p)) o.isPrefab = p.GetBoolean();
			if (s.TryGetProperty("collider", out p))
			{
				var c = o.AddComponent<Collider>();
				if (p.TryGetProperty("size", out var size)) c.size = Vector(size);
				if (p.TryGetProperty("trigger", out var trigger)) c.isTrigger = trigger.GetBoolean();
			}
			if (s.TryGetProperty("renderer", out p) && p.GetBoolean()) o.AddComponent<Renderer>();
			if (s.TryGetProperty("animator", out p) && p.GetBoolean()) o.AddComponent<Animator>();
			if (s.TryGetProperty("audio", out p) && p.GetBoolean()) o.AddComponent<AudioSource>();
			if (s.TryGetProperty("camera", out p) && p.GetBoolean()) o.AddComponent<Camera>();
			if (s.TryGetProperty("text", out p)) o.AddComponent<GUIText>().text = p.GetString();
			if (s.TryGetProperty("components", out p))
				foreach (var c in p.EnumerateObject())
				{
					var type = game.GetType(c.Name) ?? throw new ArgumentException("no script " + c.Name);
					o.AddComponent(type);
				}
		}
		// Fields last, so that they can name any object of the scene.
		for (int i = 0; i < specs.Count; i++)
		{
			if (!specs[i].TryGetProperty("components", out var p)) continue;
			foreach (var c in p.EnumerateObject())
			{
				var script = made[i].GetComponent(game.GetType(c.Name));
				foreach (var f in c.Value.EnumerateObject())
				{
					// Only public instance fields can be set, so a private field marked
					// SerializeField, which Unity would fill from the scene, raises an error here.
					var field = script.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public) ?? throw new ArgumentException("no field " + c.Name + "." + f.Name);
					field.SetValue(script, Value(f.Value, field.FieldType));
				}
			}
		}
	}

	static GameObject Named(string name)
	{
		return Engine.Objects.LastOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static Vector3 Vector(JsonElement a)
	{
		return new Vector3(a[0].GetSingle(), a[1].GetSingle(), a.GetArrayLength() > 2 ? a[2].GetSingle() : 0);
	}

	/// <summary>A string names an object for GameObject and component fields; other values are set as they are.</summary>
	static object Value(JsonElement v, Type type)
	{
		if (type == typeof(GameObject)) return Named(v.GetString());
		if (typeof(Component).IsAssignableFrom(type)) return Named(v.GetString()).GetComponent(type);
		if (type == typeof(Vector3)) return Vector(v);
		if (type == typeof(Vector2)) return (Vector2)Vector(v);
		if (type.IsArray)
		{
			var items = v.EnumerateArray().ToList();
			var a = Array.CreateInstance(type.GetElementType(), items.Count);
			for (int i = 0; i < items.Count; i++) a.SetValue(Value(items[i], type.GetElementType()), i);
			return a;
		}
		if (v.ValueKind == JsonValueKind.String) return Convert.ChangeType(v.GetString(), type, inv);
		if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) return v.GetBoolean();
		return Convert.ChangeType(v.GetDouble(), type, inv);
	}

	/// <summary>The input of a step, set before its frame.</summary>
	static void Input(JsonElement step)
	{
		JsonElement v;
		if (step.TryGetProperty("mouse", out v)) UnityEngine.Input.SetMouse(Vector(v));
		if (step.TryGetProperty("button", out v)) UnityEngine.Input.SetButton(v.GetString() == "down");
		if (step.TryGetProperty("touches", out v))
			UnityEngine.Input.SetTouches(v.EnumerateArray().Select(t => new Touch(t.GetProperty("x").GetSingle(), t.GetProperty("y").GetSingle(),
				(TouchPhase)Enum.Parse(typeof(TouchPhase), t.GetProperty("phase").GetString(), true))).ToArray());
		if (step.TryGetProperty("key", out v)) UnityEngine.Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), v.GetString(), true));
	}

	/// <summary>The events of a step, run during its frame.</summary>
	static void Events(JsonElement step)
	{
		JsonElement v;
		if (step.TryGetProperty("pause", out v)) Engine.Pause(v.GetBoolean());
		if (step.TryGetProperty("focus", out v)) Engine.Focus(v.GetBoolean());
		if (step.TryGetProperty("call", out v))
		{
			var name = v.GetString();
			int dot = name.LastIndexOf('.');
			Engine.Call(Named(name.Substring(0, dot)), name.Substring(dot + 1));
		}
	}

	static void PrintState()
	{
		Console.WriteLine("--- objects");
		foreach (var o in Engine.Objects)
		{
			var line = o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + (o.isPrefab ? " prefab" : "")
				+ " position " + o.transform.position + " scale " + o.transform.localScale;
			if (o.collider != null) line += " collider " + (o.collider.enabled ? "on" : "off");
			if (o.renderer != null) line += " renderer " + (o.renderer.enabled ? "on" : "off");
			if (o.renderer != null && !o.renderer.material.color.Equals(Color.white)) line += " color " + o.renderer.material.color;
			var animator = o.GetComponent<Animator>();
			if (animator != null && !animator.enabled) line += " animator off";
			if (animator != null && animator.parameters.Count > 0)
				line += " animator {" + string.Join(", ", animator.parameters.Select(p => p.Key + " = " + Convert.ToString(p.Value, inv))) + "}";
			if (o.guiText != null) line += " text \"" + o.guiText.text + "\"";
			Console.WriteLine(line);
		}
		Console.WriteLine("--- statics");
		foreach (var t in game.GetTypes().Where(t => !t.Name.StartsWith("<")).OrderBy(t => t.Name))
			foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				var value = f.GetValue(null);
				var empty = f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null;
				if (!Equals(value, empty)) Console.WriteLine(t.Name + "." + f.Name + " = " + Convert.ToString(value, inv));
			}
	}
}
