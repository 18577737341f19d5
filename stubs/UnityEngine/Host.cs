// A stand-in for the Unity engine: the host's part (scenes, frames, contacts, input, screen) and the
// engine services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static List<string> screen = new List<string>();
		public static bool click, quit;
		public static string scene;
		internal static int pending = -1;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static List<(Component owner, IEnumerator routine, float until)> routines = new List<(Component, IEnumerator, float)>();

		// destroys every scene object and builds the scene
		public static void Load(int index)
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			touching.Clear();
			routines.Clear();
			pending = -1;
			scene = scenes[index].name;
			scenes[index].build();
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			// Each new component gets Awake and then Start at once, one component after another,
			// so a Start can run before a later component's Awake. Unity runs every Awake of a
			// loaded scene before any Start.
			foreach (var c in Components())
				if (!c.started) { c.started = true; Call(c, "Awake"); Call(c, "Start"); }
			foreach (var c in Components()) Call(c, "Update");
			Contacts();
			// an inactive or destroyed object's coroutines stop
			foreach (var r in routines.ToArray())
				if (!r.owner.gameObject.live || Time.time >= r.until)
				{
					routines.Remove(r);
					if (r.owner.gameObject.live) Run(r.owner, r.routine);
				}
			screen.Clear();
			foreach (var c in Components()) Call(c, "OnGUI");
			if (pending >= 0) Load(pending);
		}

		// runs a coroutine to its next yield
		internal static void Run(Component owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static List<Component> Components() => objects.Where(o => o.live).SelectMany(o => o.components).ToList();

		internal static List<SphereCollider> Spheres() =>
			objects.Where(o => o.live).Select(o => o.GetComponent<SphereCollider>()).Where(s => s != null).ToList();

		static void Call(Component c, string message, object arg = null)
		{
			if (!c.gameObject.live) return;
			var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
		}

		static void Send(GameObject g, string message, object arg)
		{
			foreach (var c in g.components.ToArray()) Call(c, message, arg);
		}

		static void Contacts()
		{
			foreach (var o in objects.ToArray())
				if (o.live && o.rigidbody2D != null) o.transform.position += (Vector3)o.rigidbody2D.velocity * Time.deltaTime;
			var circles = objects.Where(o => o.live && o.GetComponent<CircleCollider2D>() != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < circles.Count; i++)
				for (int j = i + 1; j < circles.Count; j++)
				{
					GameObject a = circles[i], b = circles[j];
					Vector3 d = a.transform.position - b.transform.position;
					d.z = 0;
					// Messages go to any overlapping pair of circles, with or without a
					// Rigidbody2D, with no OnCollisionExit2D and no pushing apart. Unity sends
					// collision messages only when a body is involved and keeps the bodies from
					// overlapping.
					if (!a.live || !b.live || d.magnitude >= a.GetComponent<CircleCollider2D>().radius + b.GetComponent<CircleCollider2D>().radius) continue;
					now.Add((a, b));
					string message = touching.Contains((a, b)) ? "OnCollisionStay2D" : "OnCollisionEnter2D";
					Send(a, message, new Collision2D { gameObject = b });
					Send(b, message, new Collision2D { gameObject = a });
				}
			touching = now;
			foreach (var s in Spheres())
				if (s.isTrigger)
					foreach (var o in Spheres())
						if (o != s && Vector3.Distance(s.transform.position, o.transform.position) < s.radius + o.radius)
							Send(s.gameObject, "OnTriggerStay", o);
		}
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime is a fixed 0.02 here, where Unity measures each frame's real duration.
		/// </summary>
		public static float time, deltaTime = 0.02f;
	}

	public enum KeyCode { W, A, S, D, Q, Space }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
		/// <summary>
		/// This always returns false here, whereas Unity reports whether the named button went down
		/// this frame.
		/// </summary>
		public static bool GetButtonDown(string button) => false;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	// at (0, 0), 60 pixels a unit
	public class Camera
	{
		public static Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - Screen.width / 2) / 60f, (p.y - Screen.height / 2) / 60f, 0);
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void Box(Rect r, string text) => Host.screen.Add("box: " + text);

		public static bool Button(Rect r, string text)
		{
			Host.screen.Add($"button {r.x},{r.y} {r.width}x{r.height}: {text}");
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Host.click && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	// kept in a file in the working folder, so that they last between runs
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values = File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Host.pending = index;
		public static void LoadLevel(string name) => Host.pending = Host.scenes.FindIndex(s => s.name == name);
		public static void Quit() => Host.quit = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Physics
	{
		// the nearest sphere on the ray within the distance, skipping one that holds the origin
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = default;
			direction.Normalize();
			foreach (var s in Host.Spheres())
			{
				Vector3 c = s.transform.position - origin;
				float along = Vector3.Dot(c, direction), r2 = s.radius * s.radius, off2 = Vector3.Dot(c, c) - along * along;
				if (Vector3.Dot(c, c) < r2 || off2 > r2) continue;
				float t = along - MathF.Sqrt(r2 - off2);
				if (t >= 0 && t <= distance) { distance = t; hit.collider = s; }
			}
			return hit.collider != null;
		}
	}
}
