// Stand-in for the part of the Unity engine that runs a scene: the registry of live objects and one
// loop step that sends Awake, Start and Update, runs due Invokes in scaled time and resumes coroutines.
// An exception in a script is logged and the loop goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		// Scaled time in milliseconds.
		internal static double now;

		internal class Invocation
		{
			public MonoBehaviour behaviour;
			public string method;
			public double due;
			public Invocation(MonoBehaviour behaviour, string method, double due) { this.behaviour = behaviour; this.method = method; this.due = due; }
		}

		// Empties the scene and the engine's static state, as a new run of the game starts.
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			PlayerPrefs.ints.Clear();
			now = 0;
			Time.timeScale = 1;
			RenderSettings.fog = true;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		// Takes the object and its children out of the scene: it stays an asset to Instantiate.
		public static void Prefab(GameObject g)
		{
			objects.Remove(g);
			foreach (Transform child in g.transform.children) Prefab(child.gameObject);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step();
		}

		public static void Step()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			now += FrameTime * 1000 * Time.timeScale;
			MonoBehaviour[] live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour m in live.Where(m => !m.awoken && !m.destroyed))
			{
				m.awoken = true;
				Send(m, "Awake");
			}
			foreach (MonoBehaviour m in live.Where(m => !m.started && m.enabled && !m.destroyed))
			{
				m.started = true;
				Send(m, "Start");
			}
			foreach (MonoBehaviour m in live.Where(m => m.started && m.enabled && !m.destroyed)) Send(m, "Update");
			foreach (Invocation i in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToArray())
			{
				invokes.Remove(i);
				if (!i.behaviour.destroyed) Send(i.behaviour, i.method);
			}
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
			{
				bool more = false;
				if (!c.Key.destroyed) Call(() => more = c.Value.MoveNext());
				if (!more) coroutines.Remove(c);
			}
		}

		static void Send(MonoBehaviour m, string method)
		{
			MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null) Call(() => info.Invoke(m, null));
		}

		internal static void Call(Action action)
		{
			try { action(); }
			catch (Exception e) { Console.WriteLine("Exception: " + e.GetBaseException().Message); }
		}
	}
}
