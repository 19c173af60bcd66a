// Stand-in for the engine (Unity 4 scripting API): scene objects, components and behaviours.
// Only the members the game's scripts call. Host runs them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Copies a GameObject with its components into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.SetActive(source.activeSelf);
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes a GameObject and its children out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			Host.scene.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool active = true;
		private Transform own;

		/// <summary>A new object goes into the scene, as in the engine.</summary>
		public GameObject(string name)
		{
			this.name = name;
			own = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public void SetActive(bool value) { active = value; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (own.parent == null || own.parent.gameObject.activeInHierarchy); } }
		public Transform transform { get { return own; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>In hierarchy order, this object first.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in gameObject.components)
				if (c is T) found.Add((T)c);
			foreach (Transform child in transform.children)
				found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}
	}

	/// <summary>Position and rotation. A child keeps its offset to its parent.</summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		private Transform up;
		private Vector3 local;
		public Quaternion rotation;

		public Vector3 position
		{
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 world = position;
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
				position = world;
			}
		}
	}

	/// <summary>Messages are called by name, as the engine does; Host says when.</summary>
	public class MonoBehaviour : Component
	{
		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal bool started, enabled;
		private List<object[]> invokes;
		private List<IEnumerator> routines;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			if (invokes == null) invokes = new List<object[]>();
			invokes.Add(new object[] { methodName, Time.timeSinceLevelLoad + time, repeatRate });
		}

		/// <summary>Runs to the first yield now; Host steps it once a frame after that.</summary>
		public void StartCoroutine(string methodName)
		{
			if (routines == null) routines = new List<IEnumerator>();
			IEnumerator routine = (IEnumerator)Call(methodName);
			if (routine.MoveNext()) routines.Add(routine);
		}

		internal object Call(string message, params object[] args)
		{
			string key = GetType().FullName + "." + message;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		/// <summary>The due InvokeRepeating calls and one step of each coroutine; at the end of
		/// the frame, one step of those that wait for it.</summary>
		internal void Tick(bool endOfFrame)
		{
			if (invokes != null && !endOfFrame)
				foreach (object[] due in invokes.ToArray())
					while ((float)due[1] <= Time.timeSinceLevelLoad && gameObject.activeInHierarchy)
					{
						due[1] = (float)due[1] + (float)due[2];
						Call((string)due[0]);
					}
			if (routines != null)
				foreach (IEnumerator routine in routines.ToArray())
					if (routine.Current is WaitForEndOfFrame == endOfFrame && !routine.MoveNext()) routines.Remove(routine);
		}
	}

	/// <summary>A coroutine that yields it goes on once the frame is drawn.</summary>
	public class WaitForEndOfFrame { }
}
