// Not the engine's: the host's side of the engine stand-in. The example and the tests load a
// scene through it, run frames, give input and send messages, as the engine and a device would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>One frame is one fixed step of this many seconds, times Time.timeScale.</summary>
		public const float step = 0.02f;

		public static Touch[] touches = new Touch[0];
		public static Vector3 tilt, mouse = new Vector3(-1, -1, 0);
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>Builds the named level into the cleared scene.</summary>
		public static Action<string> loader;
		/// <summary>What the engine's collision detection would do, after each physics step.</summary>
		public static Action contacts;
		/// <summary>The level loaded last.</summary>
		public static string loaded;

		internal static string pending;
		/// <summary>True at the end of the frame, once it is drawn.</summary>
		internal static bool frameDrawn;
		internal static List<GameObject> scene = new List<GameObject>();

		public static void Load(string level)
		{
			scene.Clear();
			pending = null;
			loaded = level;
			Time.timeSinceLevelLoad = 0;
			loader(level);
		}

		/// <summary>OnEnable and Start, FixedUpdate and physics while time runs, Update, due
		/// invokes and coroutines, OnGUI, coroutines that wait for the end of the frame; then the
		/// level the game asked for.</summary>
		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				float dt = step * Time.timeScale;
				Time.timeSinceLevelLoad += dt;
				foreach (MonoBehaviour b in Objects<MonoBehaviour>())
				{
					if (!b.enabled) b.Call("OnEnable");
					b.enabled = true;
					if (!b.started) b.Call("Start");
					b.started = true;
				}
				if (dt > 0)
				{
					Each("FixedUpdate");
					foreach (Rigidbody body in Objects<Rigidbody>())
						if (body.transform.parent == null) body.Step(dt);
					if (contacts != null) contacts();
				}
				Each("Update");
				foreach (MonoBehaviour b in Objects<MonoBehaviour>()) b.Tick(false);
				GUI.drawn.Clear();
				Each("OnGUI");
				frameDrawn = true;
				foreach (MonoBehaviour b in Objects<MonoBehaviour>()) b.Tick(true);
				frameDrawn = false;
				foreach (MonoBehaviour b in scene.Where(o => !o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>())
					b.enabled = false;
				if (pending != null) Load(pending);
			}
		}

		public static void Seconds(float seconds) { Run((int)Math.Round(seconds / step)); }

		/// <summary>One finger on the middle of rect, in this phase, until Release.</summary>
		public static void Touch(Rect rect, TouchPhase phase)
		{
			touches = new[] { new Touch { position = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0), phase = phase } };
		}

		public static void Release() { touches = new Touch[0]; }

		/// <summary>A frame with the finger down, one with it lifted, then none.</summary>
		public static void Tap(Rect rect)
		{
			Touch(rect, TouchPhase.Began);
			Run(1);
			Touch(rect, TouchPhase.Ended);
			Run(1);
			Release();
		}

		/// <summary>Calls the message on every behaviour of the object that has it.</summary>
		public static void Send(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				b.Call(message, argument);
		}

		public static GameObject Find(string name) { return scene.FirstOrDefault(o => o.name == name); }

		/// <summary>The components of type T on active objects in the scene.</summary>
		public static List<T> Objects<T>() where T : Component
		{
			return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
		}

		/// <summary>Takes an object out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject source)
		{
			scene.Remove(source);
			return source;
		}

		private static void Each(string message)
		{
			foreach (MonoBehaviour b in Objects<MonoBehaviour>())
				if (b.gameObject.activeInHierarchy && !b.gameObject.destroyed) b.Call(message);
		}
	}
}
