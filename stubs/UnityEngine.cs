// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members the game's scripts and the example call, written from those callers. The engine's loop is
// in Engine.cs; there is no renderer, physics or audio output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only this conversion treats a destroyed object as missing. Unlike Unity, which overloads
		/// ==, a destroyed object that is still referenced does not compare equal to null here.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// This acts at once, where Unity waits until the end of the frame. A component passed in
		/// is left in place here, while Unity removes it.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject g = o as GameObject;
			if (g == null) return;
			foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			Engine.objects.Remove(g);
		}

		// Copies the object with its components and children into the scene; references that
		// point inside the copied hierarchy are pointed at the copies, as Unity does.
		public static GameObject Instantiate(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = original.Copy(map);
			foreach (KeyValuePair<Object, Object> pair in map)
				for (Type t = pair.Value.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(pair.Value) is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(pair.Value, mapped);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		// Calls the named method on every component that has it, as a UI button or a physics event does.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A name that no component has is silently ignored here, where Unity's SendMessage
				// by default logs an error about the missing receiver.
				if (m != null) Engine.Call(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }));
			}
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// A tag that is not defined simply gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			GameObject g = (GameObject)MemberwiseClone();
			g.components = new List<Component>();
			map[this] = g;
			foreach (Component c in components)
			{
				Component k = c.Copy();
				g.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in transform.children) child.gameObject.Copy(map).transform.parent = g.transform;
			Engine.objects.Add(g);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy()
		{
			MonoBehaviour m = (MonoBehaviour)base.Copy();
			m.awoken = m.started = false;
			return m;
		}

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.now + time * 1000)); }

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
		}

		// Runs the coroutine up to its first yield now; the loop resumes it a frame later.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Call(() => { if (routine.MoveNext()) Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine)); });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = Vector3.forward;
		Vector3 up = Vector3.up;
		Transform p;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return p; }
			set
			{
				if (p != null) p.children.Remove(this);
				p = value;
				if (p != null) p.children.Add(this);
			}
		}

		internal override Component Copy()
		{
			Transform t = (Transform)base.Copy();
			t.p = null;
			t.children = new List<Transform>();
			return t;
		}

		public void LookAt(Transform target) { forward = (target.position - position).normalized; }

		public void Translate(Vector3 v) { position = position + Vector3.Cross(up, forward) * v.x + up * v.y + forward * v.z; }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Vector3.Rotate(position - point, axis, angle);
			forward = Vector3.Rotate(forward, axis, angle);
			up = Vector3.Rotate(up, axis, angle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		// Rodrigues' rotation of v about a unit axis by an angle in degrees.
		internal static Vector3 Rotate(Vector3 v, Vector3 axis, float angle)
		{
			double r = angle * Math.PI / 180;
			Vector3 k = axis.normalized;
			return v * (float)Math.Cos(r) + Cross(k, v) * (float)Math.Sin(r) + k * (Dot(k, v) * (float)(1 - Math.Cos(r)));
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Random
	{
		internal static System.Random random = new System.Random();
		public static int RandomRange(int min, int max) { return random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Only integers are kept, in memory, and Engine.Reset clears them; Unity stores
		/// preferences on disk across runs.
		/// </summary>
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		// There is no browser: the address is printed.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class RenderSettings
	{
		public static bool fog = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class Camera : Behaviour { }
	public class Collider : Component { }
	public class Collision { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		// A force for one physics step of 0.02 s on a body of mass 1.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public Texture2D texture;
		/// <summary>
		/// The rect and pivot are ignored in this stub; Unity uses them to cut and place the
		/// sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	// Downloads its URL over HTTP when made, so a coroutine that yields it resumes with the bytes.
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient();
		public string url, error;
		byte[] bytes;

		public WWW(string url)
		{
			this.url = url;
			// The download blocks the constructor until it ends, where Unity's WWW runs it in the
			// background and isDone reports when it has finished.
			try { bytes = http.GetByteArrayAsync(url).Result; }
			catch (Exception e) { error = e.GetBaseException().Message; }
		}

		// Width and height are read from the PNG header (big-endian, bytes 16 to 23).
		public Texture2D texture
		{
			get
			{
				if (bytes == null || bytes.Length < 24) return new Texture2D { width = 8, height = 8 };
				return new Texture2D { width = ReadInt(16), height = ReadInt(20) };
			}
		}

		int ReadInt(int i) { return bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3]; }

		public void Dispose() { bytes = null; }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { public Sprite sprite; }
	public class RawImage : MonoBehaviour { public Texture texture; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
