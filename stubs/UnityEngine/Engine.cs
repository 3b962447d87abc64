// Stand-in for the Unity engine: the frame loop, messages, coroutines, Instantiate and Destroy,
// levels and triggers. The host (the scene player, the tests) builds objects, sets input, steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static string pendingLevel;
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		/// <summary>The frame being run, counted from 1.</summary>
		public static int frame { get; private set; }
		/// <summary>Unscaled seconds a frame.</summary>
		public static float frameTime = 0.02f;
		/// <summary>What a player would see or hear, a line each.</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>Also writes each line to standard output.</summary>
		public static bool Echo;
		/// <summary>Builds the named level's scene, where the host has one.</summary>
		public static Action<string> LevelBuilder;

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

		public static void Reset()
		{
			objects.Clear(); doomed.Clear(); loading.Clear(); routines.Clear(); contacts.Clear(); Lines.Clear();
			pendingLevel = null; frame = 0; frameTime = 0.02f; LevelBuilder = null;
			Time.timeScale = 1; Time.deltaTime = 0; Time.realtimeSinceStartup = 0;
			Screen.width = 1280; Screen.height = 720; Random.seed = 0;
			Input.Reset();
		}

		public static void Log(string text)
		{
			var line = "[" + frame + "] " + text;
			Lines.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		internal static string Format(object v)
		{
			return v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
		}

		internal static void Register(GameObject o) { objects.Add(o); }

		static bool Live(GameObject o) { return !o.destroyed && o.activeInHierarchy && !o.IsTemplate; }

		static IEnumerable<MonoBehaviour> Scripts(GameObject o) { return o.components.OfType<MonoBehaviour>().ToList(); }

		/// <summary>Calls a message by name, public or not, on every script of live objects.</summary>
		static void Broadcast(string message, Func<MonoBehaviour, bool> when, params object[] args)
		{
			foreach (var o in objects.ToList())
				foreach (var s in Scripts(o))
					if (Live(o) && !s.destroyed && when(s)) Send(s, message, args);
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static MethodInfo Find(Type type, string name, int count)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name, count), out m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
			return methods[(type, name, count)] = m;
		}

		/// <summary>Runs one message; a script that throws is reported and the frame goes on.</summary>
		static object Send(MonoBehaviour s, string message, params object[] args)
		{
			var m = Find(s.GetType(), message, args.Length);
			if (m == null) return null;
			try { return m.Invoke(s, args); }
			catch (TargetInvocationException e)
			{
				Log("exception in " + s.GetType().Name + "." + message + " on " + s.name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		/// <summary>An animation event: the method, public or not, on every script of the object.</summary>
		public static void Call(GameObject o, string method)
		{
			foreach (var s in Scripts(o)) Send(s, method);
		}

		public static void Pause(bool paused) { Broadcast("OnApplicationPause", s => true, paused); }
		public static void Focus(bool focused) { Broadcast("OnApplicationFocus", s => true, focused); }

		/// <summary>Awake for the scripts of the live objects among these that have not had it.</summary>
		static void Awake(List<GameObject> among)
		{
			foreach (var o in among)
				foreach (var s in Scripts(o))
					if (Live(o) && !s.awoken) { s.awoken = true; Send(s, "Awake"); }
		}

		static void Start()
		{
			foreach (var o in objects.ToList())
				foreach (var s in Scripts(o))
					if (Live(o) && s.enabled && !s.started && !s.destroyed)
					{
						s.started = true;
						if (Send(s, "Start") is IEnumerator e) Run(s, e);
					}
		}

		/// <summary>A coroutine goes on to its next yield; it waits a frame, or until the operation it yields is done.</summary>
		static void Run(MonoBehaviour s, IEnumerator e)
		{
			bool more;
			try { more = e.MoveNext(); }
			catch (Exception x) { Log("exception in " + s.GetType().Name + " coroutine on " + s.name + ": " + x.Message); more = false; }
			routines.RemoveAll(r => r.Value == e);
			if (more) routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(s, e));
		}

		static void Coroutines()
		{
			foreach (var r in routines.ToList())
			{
				var o = r.Key.gameObject;
				if (r.Key.destroyed || o.destroyed || !o.activeInHierarchy) { routines.Remove(r); continue; }
				var op = r.Value.Current as AsyncOperation;
				// Any yielded value other than an AsyncOperation resumes on the next frame here;
				// in Unity a WaitForSeconds waits its time and a yielded coroutine waits for that
				// coroutine to end.
				if (op == null || op.isDone) Run(r.Key, r.Value);
			}
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return objects.Where(Live).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		static void Triggers()
		{
			var all = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// A pair needs only one trigger to get messages here, unlike Unity, which
					// sends trigger messages only when one of the pair also has a Rigidbody.
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !Physics.Overlap(a, b)) continue;
					now.Add((a, b));
					string message = contacts.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Touch(a, b, message);
				}
			foreach (var p in contacts)
				if (!now.Contains(p) && all.Contains(p.Item1) && all.Contains(p.Item2)) Touch(p.Item1, p.Item2, "OnTriggerExit");
			contacts = now;
		}

		static void Touch(Collider a, Collider b, string message)
		{
			foreach (var s in Scripts(a.gameObject)) if (Live(a.gameObject) && !s.destroyed) Send(s, message, b);
			foreach (var s in Scripts(b.gameObject)) if (Live(b.gameObject) && !s.destroyed) Send(s, message, a);
		}

		/// <summary>One frame: Awake and Start, triggers, Update, coroutines, the host's events (animation
		/// events, pause and focus), OnGUI, destroys, then a level load.</summary>
		public static void Step(Action events = null)
		{
			frame++;
			// Each frame lasts the host's fixed frameTime, where Unity measures deltaTime from the
			// real time between frames.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.realtimeSinceStartup += frameTime;
			Input.BeginFrame();
			Awake(objects.ToList());
			Start();
			Triggers();
			Broadcast("Update", s => s.enabled && s.started);
			Coroutines();
			if (events != null) events();
			Broadcast("OnGUI", s => s.enabled && s.started);
			EndOfFrame();
			Input.EndFrame();
		}

		public static void Run(int frames) { for (int i = 0; i < frames; i++) Step(); }

		static void EndOfFrame()
		{
			foreach (var d in doomed.ToList()) Remove(d);
			doomed.Clear();
			var level = pendingLevel;
			var op = loading.FirstOrDefault(a => a.allowSceneActivation && !a.isDone);
			if (level == null && op != null) { level = op.level; op.isDone = true; loading.Remove(op); }
			pendingLevel = null;
			if (level == null) return;
			foreach (var o in objects.ToList())
				if (o.transform.parent == null && !o.kept && !o.prefab) Remove(o, false);
			Log("load level " + level);
			if (LevelBuilder != null) LevelBuilder(level);
		}

		internal static void Destroy(Object target)
		{
			if ((object)target != null && !doomed.Contains(target)) doomed.Add(target);
		}

		internal static void Keep(Object target)
		{
			var o = target as GameObject ?? ((Component)target).gameObject;
			while (o.transform.parent != null) o = o.transform.parent.gameObject;
			o.kept = true;
		}

		static void Remove(Object target, bool log = true)
		{
			if (target.destroyed) return;
			var c = target as Component;
			if (c != null) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
			var o = (GameObject)target;
			if (log) Log("destroy " + o.name);
			foreach (var child in o.transform.children.ToList()) Remove(child.gameObject, false);
			o.destroyed = true;
			foreach (var k in o.components) k.destroyed = true;
			if (o.transform.parent != null) o.transform.parent.children.Remove(o.transform);
			objects.Remove(o);
		}

		/// <summary>Copies the whole object with its children and components; references inside the copy point at the copies.</summary>
		internal static Object Instantiate(Object original, Vector3 position)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(source, null, map);
			foreach (var c in map.Values.OfType<MonoBehaviour>()) Remap(c, map);
			copy.name = source.name + "(Clone)";
			copy.prefab = false;
			copy.transform.position = position;
			Log("instantiate " + copy.name + " at " + position);
			Awake(map.Values.OfType<GameObject>().ToList());
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf, prefab = source.prefab };
			map[source] = copy;
			copy.transform.localScale = source.transform.localScale;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var k = c.Copy();
				k.gameObject = copy;
				if (k is MonoBehaviour m) m.awoken = m.started = false;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (var child in source.transform.children.ToList()) Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(MonoBehaviour script, Dictionary<Object, Object> map)
		{
			for (var t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(script);
					Object o; Object to;
					if ((o = v as Object) != null && map.TryGetValue(o, out to)) f.SetValue(script, to);
					else if (v is Object[] arr && arr.Any(x => x != null && map.ContainsKey(x)))
					{
						var a = (Object[])arr.Clone();
						for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out to)) a[i] = to;
						f.SetValue(script, a);
					}
				}
		}
	}
}
