// Stand-in for the Unity engine's services (not Unity itself): input, time, screen, IMGUI,
// application, scenes, PlayerPrefs, physics, camera, animation, blank art placeholders, and the
// Android device. Nothing is rendered; what a frame draws is kept for the host to print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { E, G, M, R, Z, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);
		public static bool GetKey(KeyCode key) => Host.down.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime => Host.Step;
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message?.ToString()); }
	}

	public class Texture : Object { }
	public class AudioSource : Behaviour { }
	public class AnimationClip : Object { }
	public class GUIStyle { public string name; }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = Enumerable.Range(0, 52).Select(i => new GUIStyle { name = "style" + i }).ToArray();
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.GuiButtons.Add((position, style?.name));
			if (!Host.layout && Host.tap is Vector2 p && position.Contains(p)) { Host.tap = null; return true; }
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Host.Labels.Add(text); }
		public static void DrawTexture(Rect position, Texture image) { Host.Textures.Add(image?.name); }
	}

	public static class Application
	{
		public static int loadedLevel => Host.SceneIndex;
		public static void LoadLevel(int index) { Host.pendingScene = index; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		/// <summary>Ends the host; PlayerPrefs are saved, as Unity does on quit.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.Quit = true;
			Debug.Log("Application.Quit");
		}

		/// <summary>No renderer: writes an empty placeholder file under that name.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			File.WriteAllBytes(filename, new byte[0]);
			Debug.Log("screenshot " + filename);
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	/// <summary>No device: the activity indicator does nothing.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	/// <summary>
	/// Stands in for the Android device: an object keeps what its methods were called with, and
	/// startActivity prints the intent it gets.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly string className;
		readonly Dictionary<string, object[]> calls = new Dictionary<string, object[]>();

		public AndroidJavaObject(string className) { this.className = className; }

		public T Call<T>(string method, params object[] args)
		{
			calls[method] = args;
			return default(T);
		}

		public void Call(string method, params object[] args)
		{
			if (method == "startActivity" && args[0] is AndroidJavaObject intent)
			{
				Debug.Log("startActivity: action " + intent.Arg("setAction", 0) + ", type " + intent.Arg("setType", 0) + ", text " + intent.Arg("putExtra", 1));
			}
		}

		string Arg(string method, int i) => calls.TryGetValue(method, out var a) ? a[i]?.ToString() : null;

		public T GetStatic<T>(string field)
		{
			if (typeof(T) == typeof(string)) return (T)(object)(className + "." + field);
			return (T)(object)new AndroidJavaObject(className + "." + field);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public enum PlayMode { StopAll }

	/// <summary>Keeps the clip that plays; nothing is animated.</summary>
	public class Animation : Behaviour
	{
		string playing;
		public void Play(string clip, PlayMode mode) { playing = clip; }
		public void Stop(string clip) { if (playing == clip) playing = null; }
		public bool IsPlaying(string clip) => playing == clip;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class Collider : Component { }

	/// <summary>A sphere round its object's position.</summary>
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest active SphereCollider that the ray from origin along direction meets.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			foreach (var s in Host.Active<SphereCollider>())
			{
				Vector3 oc = s.transform.position - origin;
				float along = Vector3.Dot(oc, d);
				float miss2 = Vector3.Dot(oc, oc) - along * along, r2 = s.radius * s.radius;
				if (miss2 > r2) continue;
				float dist = along - (float)Math.Sqrt(r2 - miss2);
				if (dist < 0 || hitInfo.collider != null && dist >= hitInfo.distance) continue;
				hitInfo = new RaycastHit { collider = s, distance = dist };
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// A real store: values in memory, Save() writes them to a file in the working folder, read
	/// back at the next start.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string File = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Load()
		{
			values.Clear();
			if (!System.IO.File.Exists(File)) return;
			foreach (var line in System.IO.File.ReadAllLines(File))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		public static void Save() { System.IO.File.WriteAllLines(File, values.Select(v => v.Key + "\t" + v.Value)); }
		public static void DeleteAll() { values.Clear(); }
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : defaultValue;
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static string GetString(string key) => values.TryGetValue(key, out var v) ? v : "";
		public static void SetString(string key, string value) { values[key] = value; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(int index) { Application.LoadLevel(index); }
		public static Scene GetActiveScene() => new Scene { buildIndex = Host.SceneIndex };
	}
}
