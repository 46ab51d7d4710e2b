// Stand-in for the Unity engine's objects, components and player loop (not Unity itself): the
// host registers a builder a scene and runs frames; see shared/DESIGN.md and README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Destroy(Object o)
		{
			if (o != null) Host.destroyQueue.Add(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			((o as Component)?.gameObject ?? (GameObject)o).kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Host.Active<Component>().Where(type.IsInstanceOfType).ToArray<Object>();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool kept;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Host.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { active = value; }

		T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Awake runs at once, unless a scene is being built or the object is inactive.</summary>
		public Component AddComponent(Type type)
		{
			var c = Attach((Component)Activator.CreateInstance(type, true));
			if (c is MonoBehaviour b && !Host.building && activeInHierarchy) b.Awaken();
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		public void SetParent(Transform p) { parent = p; }
		public Vector3 forward => rotation * Vector3.forward;
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
		public void Translate(Vector3 v) { position += rotation * v; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Awaken()
		{
			awoken = true;
			Host.Call(this, "Awake");
		}

		public void Invoke(string method, float time) { Host.invokes.Add((this, method, Time.time + time)); }
		public void CancelInvoke(string method) { Host.invokes.RemoveAll(i => i.b == this && i.method == method); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(c);
			c.Step();
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wake;
		internal bool done;

		internal void Step()
		{
			if (!routine.MoveNext()) { done = true; return; }
			wake = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The host's side: what Unity's player loop, its scenes and the player's fingers would do.
	/// </summary>
	public static class Host
	{
		/// <summary>Scene builders by build index: each creates its objects and sets their fields.</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		/// <summary>What the game printed (print, Debug.Log, the device and ad stand-ins).</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>The last frame's IMGUI, as its event pass drew it: label texts, texture names, and buttons with their style.</summary>
		public static readonly List<string> Labels = new List<string>(), Textures = new List<string>();
		public static readonly List<(Rect rect, string style)> GuiButtons = new List<(Rect, string)>();
		public static float Step = 0.1f;
		public static bool Quit;
		public static int SceneIndex { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<(MonoBehaviour b, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static int? pendingScene;
		internal static Vector2? tap;
		internal static bool building, layout;
		static int frames;
		/// <summary>Whether the last frame ended with a scene load: the new scene starts in the next frame.</summary>
		public static bool Loaded { get; private set; }
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A new start: no objects, no pending work, the saved PlayerPrefs read back.</summary>
		public static void Reset()
		{
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear(); down.Clear();
			Log.Clear(); Labels.Clear(); Textures.Clear(); GuiButtons.Clear();
			pendingScene = null; tap = null; Quit = false; frames = 0; Time.time = 0;
			Screen.width = 1280; Screen.height = 720;
			Advertisements.Advertisement.Reset();
			PlayerPrefs.Load();
		}

		/// <summary>Loads a scene at once, as a scene load at the end of a frame does.</summary>
		public static void Load(int index)
		{
			foreach (var g in objects.Where(g => !g.kept).ToList()) Remove(g);
			SceneIndex = index;
			Loaded = true;
			building = true;
			try { Scenes[index](); } finally { building = false; }
			foreach (var b in Behaviours().ToList()) if (!b.awoken && b.gameObject.activeInHierarchy) b.Awaken();
		}

		static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>();

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		public static void Frame()
		{
			Time.time = ++frames * Step;
			Loaded = false;
			var all = Behaviours().ToList();
			foreach (var b in all) if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) b.Awaken();
			foreach (var b in all) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			foreach (var step in new[] { "Update", "LateUpdate" })
				foreach (var b in all) if (b.started && Runs(b)) Call(b, step);
			// OnGUI runs once for each GUI event: a layout pass, in which no button takes the tap,
			// then the event pass, whose drawing is the screen.
			foreach (bool pass in new[] { true, false })
			{
				layout = pass;
				Labels.Clear(); Textures.Clear(); GuiButtons.Clear();
				foreach (var b in all) if (b.started && Runs(b)) Call(b, "OnGUI");
			}
			tap = null;
			down.Clear();
			foreach (var i in invokes.Where(i => i.due <= Time.time + 1e-4f).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Remove(i)) continue;
				if (!i.b.destroyed) Call(i.b, i.method);
			}
			foreach (var c in coroutines.ToList())
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (c.wake <= Time.time + 1e-4f) { c.Step(); if (c.done) coroutines.Remove(c); }
			foreach (var o in destroyQueue.ToList())
				if (o is GameObject g) Remove(g);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			destroyQueue.Clear();
			if (pendingScene is int next) { pendingScene = null; Load(next); }
		}

		static void Remove(GameObject g)
		{
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
			objects.Remove(g);
			invokes.RemoveAll(i => i.b.gameObject == g);
		}

		/// <summary>Runs frames for that many seconds of game time.</summary>
		public static void Wait(float seconds)
		{
			for (int i = 0; i < (int)Math.Round(seconds / Step) && !Quit; i++) Frame();
		}

		public static void Press(KeyCode key) { down.Add(key); Frame(); }

		/// <summary>A touch at fractions of the screen: the frame's first GUI.Button that holds it takes it.</summary>
		public static void Click(float x, float y) { tap = new Vector2(x * Screen.width, y * Screen.height); Frame(); }

		/// <summary>Taps the active, interactable uGUI button of that name; false, doing nothing, when there is none.</summary>
		public static bool Tap(string name)
		{
			var button = Active<UI.Button>().FirstOrDefault(b => b.name == name && b.interactable);
			if (button == null) return false;
			button.onClick.Invoke();
			Frame();
			return true;
		}

		public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name);

		public static IEnumerable<T> Active<T>() where T : Component => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>();

		internal static void Call(MonoBehaviour b, string name)
		{
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			try { m?.Invoke(b, null); }
			catch (TargetInvocationException e) { Debug.Log("Exception in " + b.GetType().Name + "." + name + ": " + e.InnerException.Message); }
		}
	}
}

namespace UnityEngine
{
	/// <summary>Editor attributes: nothing to do outside the editor.</summary>
	public class HideInInspector : System.Attribute { }

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
