// Stand-in for the Unity engine's runtime (not Unity): time, screen, input, scenes, resources,
// saved preferences, and the frame step that calls the scripts. The example host drives it: it
// builds each scene in code, feeds the taps and steps the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static int frame;
		public static float deltaTime { get { return 1f / 60f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		/// <summary>Seconds from the start of the game to the start of this frame.</summary>
		public static float time { get { return frame / 60f; } }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	/// <summary>One pointer: the button is down in the frame it is pressed and up in the frame it
	/// is released.</summary>
	public static class Input
	{
		internal static bool pressed, released;
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
	}

	public static class GUI
	{
		/// <summary>True in the frame the pointer is released inside the button; the rectangle
		/// counts from the top left, as the engine's GUI does.</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonUp(0)
				&& position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}

		/// <summary>Keeps the object out of the scene as the asset loaded under that path.</summary>
		public static void Add(string path, GameObject asset)
		{
			Engine.Remove(asset);
			assets[path] = asset;
		}
	}

	/// <summary>Saved values; missing keys read 0 and "". With a file, values are read from it and
	/// saved to it as KEY=VALUE lines.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		static string file;

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string ?? "" : ""; }

		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

		public static void Load(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq <= 0) continue;
				string key = line.Substring(0, eq), text = line.Substring(eq + 1);
				int number;
				values[key] = int.TryParse(text, out number) ? (object)number : text;
			}
		}

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>Switches to the named scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void LoadLevelAsync(string name) { LoadLevel(name); }
	}

	/// <summary>The frame loop that the host drives.</summary>
	public static class Engine
	{
		static List<GameObject> scene = new List<GameObject>();
		static readonly List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
		internal static string pendingLevel;
		static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;

		internal static void Add(GameObject g) { scene.Add(g); }
		internal static void Remove(GameObject g)
		{
			scene.Remove(g);
			foreach (Transform child in g.transform.children) Remove(child.gameObject);
		}
		internal static IEnumerable<GameObject> Live() { return scene.Where(g => !g.destroyed); }
		static IEnumerable<MonoBehaviour> Scripts(bool activeOnly)
		{
			return Live().Where(g => !activeOnly || g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
		}

		/// <summary>The scene's objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects { get { return Live().ToList(); } }

		/// <summary>Starts the game at time 0 with the named scene.</summary>
		public static void Start(string level)
		{
			Time.frame = 0;
			Input.pressed = Input.released = false;
			Load(level);
		}

		/// <summary>Ends every object of the scene, then builds the named one and starts its
		/// scripts, so the new scene is set up by the end of the frame that loaded it.</summary>
		static void Load(string level)
		{
			foreach (GameObject g in scene) g.destroyed = true;
			scene = new List<GameObject>();
			doomed.Clear();
			pendingLevel = null;
			Application.loadedLevelName = level;
			SceneBuilder(level);
			Starts();
		}

		public static void Press(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input.pressed = true; }
		public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
		public static void Release() { Input.released = true; }

		/// <summary>One frame: Starts, physics, Update, OnGUI, due Invokes and coroutines, then
		/// destroys and the scene switch.</summary>
		public static void Step()
		{
			Starts();
			Physics();
			foreach (MonoBehaviour b in Scripts(true)) if (b.started && b.enabled && !b.gone) Send(b, "Update");
			foreach (MonoBehaviour b in Scripts(true)) if (b.started && b.enabled && !b.gone) Send(b, "OnGUI");
			foreach (MonoBehaviour b in Scripts(false))
			{
				var due = b.timers.Where(t => t.Key <= Time.time + 1e-4f).ToList();
				foreach (var t in due)
				{
					b.timers.Remove(t);
					if (!b.gone) Run(t.Value);
				}
			}
			foreach (var d in doomed.Where(d => d.Key <= Time.time + 1e-4f).ToList())
			{
				doomed.Remove(d);
				Kill(d.Value);
			}
			Input.pressed = Input.released = false;
			Time.frame++;
			if (pendingLevel != null) Load(pendingLevel);
		}

		static void Starts()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Scripts(true).Where(b => !b.started && b.enabled).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					Send(b, "Start");
				}
		}

		internal static void DestroyLater(Object obj, float seconds)
		{
			if (obj != null) doomed.Add(new KeyValuePair<float, Object>(Time.time + seconds, obj));
		}

		static void Kill(Object obj)
		{
			GameObject g = obj as GameObject;
			if (g == null)
			{
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
			foreach (Component c in g.components) c.destroyed = true;
			g.destroyed = true;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		/// <summary>Sends a message to every script on the object that has that method.</summary>
		internal static void Send(GameObject g, string method, params object[] args)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (!b.gone) Send(b, method, args);
		}

		static void Send(MonoBehaviour b, string method, params object[] args) { Run(() => b.Call(method, args)); }

		/// <summary>A script's exception is printed, and the frame goes on, as in the engine.</summary>
		static void Run(Action action)
		{
			try { action(); }
			catch (TargetInvocationException e) { Console.Error.WriteLine("exception: " + e.InnerException); }
		}

		/// <summary>Moves each falling body by its velocity; the first enabled collider on its path
		/// stops it there, and both objects get OnCollisionEnter once for that pair.</summary>
		static void Physics()
		{
			List<Collider> colliders = Live().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<Collider>()).Where(c => !c.destroyed).ToList();
			foreach (Rigidbody body in Live().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				if (body.destroyed || body.isKinematic) continue;
				body.velocity += gravity * Time.deltaTime;
				Vector3 from = body.transform.position, to = from + body.velocity * Time.deltaTime;
				Collider hit = null;
				float nearest = 2f;
				foreach (Collider c in colliders)
				{
					if (!c.enabled || c.destroyed || c.gameObject == body.gameObject || body.touched.Contains(c)) continue;
					float t = Cross(from, to, c.transform.position - c.size / 2, c.transform.position + c.size / 2);
					if (t < nearest) { nearest = t; hit = c; }
				}
				if (hit == null)
				{
					body.transform.position = to;
					continue;
				}
				body.transform.position = Vector3.Lerp(from, to, nearest);
				body.velocity = Vector3.zero;
				body.touched.Add(hit);
				Send(body.gameObject, "OnCollisionEnter", new Collision { gameObject = hit.gameObject });
				Send(hit.gameObject, "OnCollisionEnter", new Collision { gameObject = body.gameObject });
			}
		}

		/// <summary>The share of the way from a to b at which the segment enters the box, or 2 if
		/// it misses.</summary>
		static float Cross(Vector3 a, Vector3 b, Vector3 min, Vector3 max)
		{
			float enter = 0f, leave = 1f;
			float[] from = { a.x, a.y, a.z }, to = { b.x, b.y, b.z }, low = { min.x, min.y, min.z }, high = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				float d = to[i] - from[i];
				if (Math.Abs(d) < 1e-6f)
				{
					if (from[i] < low[i] || from[i] > high[i]) return 2f;
					continue;
				}
				float t1 = (low[i] - from[i]) / d, t2 = (high[i] - from[i]) / d;
				enter = Math.Max(enter, Math.Min(t1, t2));
				leave = Math.Min(leave, Math.Max(t1, t2));
				if (enter > leave) return 2f;
			}
			return enter;
		}
	}
}
