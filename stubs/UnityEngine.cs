// Stand-in for the Unity engine: no Unity engine runs on these machines and no registry serves
// one. It holds the members that the game's scripts call, done plainly (no renderer, no sound
// device, no physics but velocity), and the class Engine, through which the host program in
// example/ builds scenes, runs frames and holds keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	// Held as its Euler angles in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			int from = Engine.objects.Count;
			GameObject clone = Copy(original, null);
			clone.name += "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awake(from);
			return clone;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			if (parent != null)
				copy.transform.parent = parent;
			copy.transform.local = original.transform.local;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components)
			{
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Takes the object and its children out of the scene at once.
		public static void Destroy(GameObject obj)
		{
			Engine.objects.RemoveAll(o => o.transform.IsChildOf(obj.transform));
		}

		public static void DontDestroyOnLoad(GameObject target)
		{
			target.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();
		internal bool kept;

		// A new object enters the loaded scene, as in Unity.
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject o in Engine.objects)
				if (o.tag == tag && o.activeInHierarchy)
					return o;
			return null;
		}

		// Calls the method of that name, private ones too, on each script of this object.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		Transform up;
		internal Vector3 local;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation;

		public Transform parent
		{
			get { return up; }
			set { up = value; value.children.Add(this); }
		}

		public Vector3 position
		{
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		internal bool IsChildOf(Transform t) { return this == t || (up != null && up.IsChildOf(t)); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
			rotation = Quaternion.Euler((float)(pitch + 360) % 360, (float)(yaw + 360) % 360, 0);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// The engine's log, which a player does not see: standard error.
		public static void print(object message) { Console.Error.WriteLine(message); }

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}
	}

	public class Canvas : Component { public bool enabled = true; }

	public class Rigidbody : Component { public Vector3 velocity; }

	public class Collider : Component { }

	public class Collision { public GameObject gameObject; }

	// No sound device: a source plays from Play until Stop.
	public class AudioSource : Component
	{
		public bool playOnAwake;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLowerInvariant()); }

		public static bool GetKey(string name) { return Engine.key == name; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Array.IndexOf(Engine.buildOrder, Engine.scene); } }

		public static void LoadLevel(string name) { Engine.pending = name; }

		public static void LoadLevel(int index) { LoadLevel(Engine.buildOrder[index]); }

		public static void Quit() { Engine.quit = true; }

		// No browser here: the address is printed.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	// The host's side: it gives the scene builder and the build order, opens the first scene and
	// runs the frames. A scene is the list of live objects; a scene load asked for in a frame takes
	// effect at its end, and the new scene's first frame runs at once, with no time passing.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static string[] buildOrder;
		public static Action<string> build;
		public static string scene;
		public static bool quit;
		internal static string key, pending;
		internal static float step, time;
		internal static List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		public static void Open(string name)
		{
			pending = name;
			while (pending != null)
			{
				scene = pending;
				pending = null;
				objects.RemoveAll(o => !o.kept);
				invokes.RemoveAll(i => !objects.Contains(i.script.gameObject));
				int from = objects.Count;
				build(scene);
				Awake(from);
				if (pending == null)
					Run(0);
			}
		}

		public static void Frame(float seconds, string heldKey)
		{
			key = heldKey;
			Run(seconds);
			key = null;
			if (pending != null)
				Open(pending);
		}

		static void Run(float seconds)
		{
			step = seconds;
			if (Time.deltaTime > 0)
			{
				Each("FixedUpdate");
				foreach (GameObject o in objects)
				{
					Rigidbody body = o.GetComponent<Rigidbody>();
					if (body != null)
						o.transform.position += body.velocity * Time.deltaTime;
				}
			}
			Each("Update");
			time += Time.deltaTime;
			foreach (var i in invokes.ToArray())
			{
				if (i.due <= time && invokes.Remove(i) && objects.Contains(i.script.gameObject))
					Call(i.script, i.method, null);
			}
		}

		internal static void Awake(int from)
		{
			foreach (GameObject o in objects.GetRange(from, objects.Count - from))
				if (o.activeInHierarchy)
					o.SendMessage("Awake", null);
		}

		// Sends a frame's message to the scripts of the live, active objects, each script's Start
		// coming before its first.
		static void Each(string message)
		{
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !o.activeInHierarchy || !objects.Contains(o))
						continue;
					if (!b.started)
					{
						b.started = true;
						Call(b, "Start", null);
					}
					Call(b, message, null);
				}
			}
		}

		// An exception in a script is logged, and the frame goes on, as Unity does.
		internal static void Call(Component c, string method, object arg)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Button : Component { public bool interactable = true; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
