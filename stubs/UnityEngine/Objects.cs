// Stand-in for the Unity engine: objects and their components, as plain as the game's scripts need.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }
		/// <summary>
		/// The rotation argument is ignored in this stub, while Unity gives the clone that
		/// rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Instantiate(original, position); }

		// Like the engine, a destroyed object compares equal to null.
		static bool Gone(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Camera camera { get { return gameObject.camera; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

		// A field-by-field copy for Instantiate; the engine's own state is laid anew by the copy's owner.
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;
		public bool activeSelf { get; internal set; } = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (register) Engine.Register(this);
		}

		/// <summary>Marks the object as a template (a prefab): it is never updated and never collides.</summary>
		public bool isPrefab { get { return prefab; } set { prefab = value; } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool IsTemplate { get { return prefab || (transform.parent != null && transform.parent.gameObject.IsTemplate); } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Engine.Log(name + " active = " + value);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public Component AddComponent(Type type)
		{
			// No Awake runs here until the next Step, unlike Unity, whose AddComponent on an
			// active object calls Awake at once.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			var c = GetComponent(type);
			if (c != null) return c;
			foreach (var child in transform.children)
				if ((c = child.gameObject.GetComponentInChildren(type)) != null) return c;
			return null;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }

		public static GameObject Find(string name)
		{
			// The whole name is compared in this stub, while Unity reads a name containing '/' as
			// a path down the hierarchy.
			foreach (var o in Engine.objects) if (o.name == name && o.activeInHierarchy && !o.IsTemplate) return o;
			return null;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		/// <summary>A child's world position is its parent's plus its own offset.</summary>
		public Vector3 position
		{
			// A parent's rotation and scale do not enter the world position here, unlike Unity,
			// which applies both.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				var world = position;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>The box's size before the object's scale.</summary>
		public Vector3 size = Vector3.one;

		internal Vector3 HalfExtents
		{
			get { var s = transform.localScale; return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2; }
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override Component Copy() { var r = (Renderer)base.Copy(); r.material = new Material { color = material.color }; return r; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Engine.Log(name + " audio play"); }
		public void Pause() { isPlaying = false; Engine.Log(name + " audio pause"); }
		public void Stop() { isPlaying = false; Engine.Log(name + " audio stop"); }
		internal override Component Copy() { var a = (AudioSource)base.Copy(); a.isPlaying = false; return a; }
	}

	public class GUIText : Behaviour
	{
		string _text = "";
		public string text
		{
			get { return _text; }
			set { if (_text == value) return; _text = value; Engine.Log(name + " text = \"" + value + "\""); }
		}
	}

	public class Animator : Behaviour
	{
		internal Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>The parameters as the scripts last set them, for the host to read back.</summary>
		public IDictionary<string, object> parameters { get { return values; } }

		void Set(string name, object value)
		{
			object old;
			if (values.TryGetValue(name, out old) && old.Equals(value)) return;
			// Any name is stored here, while Unity warns and sets nothing for a parameter its
			// controller lacks.
			values[name] = value;
			Engine.Log(this.name + " animator " + name + " = " + Engine.Format(value));
		}
		public void SetBool(string name, bool value) { Set(name, value); }
		public void SetFloat(string name, float value) { Set(name, value); }
		public bool GetBool(string name) { object v; return values.TryGetValue(name, out v) && (bool)v; }
		public float GetFloat(string name) { object v; return values.TryGetValue(name, out v) ? (float)v : 0f; }
		internal override Component Copy() { var a = (Animator)base.Copy(); a.values = new Dictionary<string, object>(values); return a; }
	}

	public class Camera : Behaviour
	{
		float _aspect = -1;
		public float aspect { get { return _aspect > 0 ? _aspect : (float)Screen.width / Screen.height; } set { _aspect = value; } }

		public static Camera main
		{
			get
			{
				foreach (var o in Engine.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && !o.IsTemplate && o.camera != null) return o.camera;
				return null;
			}
		}

		/// <summary>A perspective camera at its position looking along +z, 60 degrees of vertical view.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = (float)Math.Tan(Math.PI / 6);
			float nx = position.x / Screen.width * 2 - 1, ny = position.y / Screen.height * 2 - 1;
			// The ray ignores the camera's rotation and field of view, always looking along +z at
			// 60 degrees, while Unity uses both.
			return new Ray(transform.position, new Vector3(nx * t * aspect, ny * t, 1));
		}
	}
}
