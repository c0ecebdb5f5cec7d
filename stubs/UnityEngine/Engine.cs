// Stand-in for Unity's engine (UnityEngine.dll): the scene's objects and components, the messages
// that Unity sends to scripts, and the frame step that the host (player/) drives. Nothing is drawn,
// simulated or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, which copies every component, this clone gets only the name, tag,
			// position and rotation. Anything other than a GameObject fails the cast.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			// Only whole GameObjects can be destroyed here. Unity also accepts a single component,
			// which this cast rejects.
			Engine.destroys.Add(((GameObject)obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (!value)
				Engine.Disable(this);
			active = value;
			// Unlike Unity, activating an object calls no OnEnable here; it only calls Awake on
			// scripts not yet awoken.
			if (value)
				Engine.Awaken(this);
			else
				Engine.Stop();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName, object value = null)
		{
			// A message with no receiver is silently ignored here, whereas Unity's default
			// SendMessage logs an error.
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					Engine.Call((MonoBehaviour)component, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 place;
		Transform above;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Rotating here turns neither the children's positions nor their rotations, unlike Unity's
		/// transforms.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		// Moving a transform moves its children with it.
		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 move = value - place;
				place = value;
				foreach (Transform child in children)
					child.position += move;
			}
		}

		public Transform parent
		{
			get { return above; }
			set
			{
				if (above != null)
					above.children.Remove(this);
				above = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	/// <summary>
	/// What the host drives: the loaded scene's objects, the scene loader it registers, and the frame
	/// step, which runs Unity's calls in Unity's order.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> loader;
		internal static string pending;
		internal static List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
		internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static List<(MonoBehaviour owner, IEnumerator body, float wake, int from)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
		static List<Action> messages = new List<Action>();
		static bool loading;
		static int frame;

		/// <summary>
		/// A plug-in's answer, handed to the scripts at the start of the next frame as Unity does.
		/// </summary>
		public static void Post(Action message) { messages.Add(message); }

		public static void Load(string scene)
		{
			foreach (GameObject o in objects.ToArray())
				Remove(o);
			invokes.Clear();
			destroys.Clear();
			Application.loadedLevelName = scene;
			loading = true;
			loader(scene);
			loading = false;
			// Awake comes once all of the scene's objects exist, so one can find another.
			foreach (GameObject o in objects.ToArray())
				Awaken(o);
		}

		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Action message in messages.ToArray())
			{
				messages.Remove(message);
				Run(message);
			}
			Send("Start");
			// FixedUpdate runs exactly once per frame here, whereas Unity runs it on a fixed
			// timestep, zero or more times per frame.
			Send("FixedUpdate");
			Send("Update");
			foreach (var r in routines.ToArray())
				if (r.from < frame && Time.time >= r.wake && routines.Remove(r))
					Resume(r.owner, r.body);
			foreach (var i in invokes.ToArray())
				if (Time.time >= i.at && invokes.Remove(i) && !i.owner.gameObject.destroyed)
					Call(i.owner, i.method);
			Send("LateUpdate");
			foreach (var d in destroys.ToArray())
				if (Time.time >= d.at && destroys.Remove(d))
					Remove(d.obj);
			if (pending != null)
			{
				string scene = pending;
				pending = null;
				Load(scene);
			}
		}

		static void Send(string message)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component component in o.components.ToArray())
				{
					MonoBehaviour b = component as MonoBehaviour;
					if (b == null || !b.enabled || !o.activeInHierarchy || (message == "Start" ? b.started : !b.started))
						continue;
					b.started = true;
					Call(b, message);
				}
		}

		internal static void Call(MonoBehaviour b, string method, object arg = null)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				Run(delegate { m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg }); });
		}

		// As Unity does, a script's exception is logged and the frame goes on.
		static void Run(Action action)
		{
			try { action(); }
			catch (Exception e) { Debug.Log(e.InnerException ?? e); }
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			bool more = false;
			Run(delegate { more = body.MoveNext(); });
			if (!more)
				return;
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add((owner, body, wait == null ? 0 : Time.time + wait.seconds, frame));
		}

		static List<MonoBehaviour> Subtree(GameObject o, List<MonoBehaviour> found)
		{
			foreach (Component component in o.components)
				if (component is MonoBehaviour)
					found.Add((MonoBehaviour)component);
			foreach (Transform child in o.transform.children)
				Subtree(child.gameObject, found);
			return found;
		}

		internal static void Awaken(GameObject o)
		{
			if (loading)
				return;
			foreach (MonoBehaviour b in Subtree(o, new List<MonoBehaviour>()))
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		internal static void Disable(GameObject o)
		{
			foreach (MonoBehaviour b in Subtree(o, new List<MonoBehaviour>()))
				if (b.awoken && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, "OnDisable");
		}

		// The coroutines of an object that is no longer active stop.
		internal static void Stop()
		{
			routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}

		static void Remove(GameObject o)
		{
			if (o.destroyed)
				return;
			Disable(o);
			o.destroyed = true;
			foreach (Transform child in o.transform.children.ToArray())
				Remove(child.gameObject);
			objects.Remove(o);
			Stop();
		}
	}
}
