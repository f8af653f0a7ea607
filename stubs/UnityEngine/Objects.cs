// Stand-in for the Unity engine (not Unity itself): objects, components and behaviours, with only
// the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Keeps the object (or a component's object) when the next scene loads.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.keep = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool begun;
		private bool active = true;

		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			foreach (Type t in types)
				AddComponent(t);
			all.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			// Only the flag changes; Unity would also call OnDisable or OnEnable on the object's
			// behaviours.
			active = value;
		}

		public Component AddComponent(Type type)
		{
			// No Awake runs here, whereas Unity calls Awake at once on a behaviour added to an
			// active object.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			// Copied once, so renaming the GameObject later leaves the names of its components
			// behind; in Unity a component's name is its object's.
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(c => type.IsInstanceOfType(c)).ToArray();
		}

		// By type name, as Unity does, the class's own name or one of its bases.
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == type)
						return c;
			return null;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// Calls the method on every behaviour of this object that has it.
		public void SendMessage(string methodName)
		{
			// Only parameterless methods are found, and a missing receiver is skipped silently,
			// whereas Unity's default SendMessage logs an error.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb)
					mb.Call(methodName);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in all)
				if (go.active && go.name == name)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in all)
				if (go.active && go.tag == tag)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal int lastFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public bool useGUILayout = true;

		// Finds a method by name on the object's own class first, then its bases, private or public.
		// Looked up once a class and name; the frame loop asks every frame.
		private static readonly Dictionary<(Type, string), MethodInfo> found = new Dictionary<(Type, string), MethodInfo>();

		internal MethodInfo Find(string methodName)
		{
			MethodInfo m;
			if (found.TryGetValue((GetType(), methodName), out m))
				return m;
			for (Type t = GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			found[(GetType(), methodName)] = m;
			return m;
		}

		internal void Call(string methodName)
		{
			MethodInfo m = Find(methodName);
			if (m == null)
				return;
			try
			{
				m.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			if (Engine.Step(c))
				Engine.coroutines.Add(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			Engine.coroutines.RemoveAll(c => c.owner == this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
		}
	}
}
