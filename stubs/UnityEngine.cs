// Stands in for the Unity engine and its Android bridge: only what the scripts call, and Engine, the host's part that plays them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool alive = true, kept;

		public static void Destroy(Object obj)
		{
			// Marks the object dead at once, so lookups and messages skip it straight away; Unity
			// destroys it only at the end of the current frame.
			obj.alive = false;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			obj.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject()
		{
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// Any tag string works here, and an unknown one gives an empty array; Unity throws for
			// a tag that is not defined.
			return all.Where(o => o.alive && o.tag == tag).ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component has is skipped silently, unlike Unity's default, which
			// logs an error when there is no receiver.
			foreach (Component component in components.ToArray())
				component.Send(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		internal bool live { get { return alive && gameObject.alive; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Calls the named message, private or public, as the engine does; a method without parameters ignores the value.
		internal void Send(string name, object value = null)
		{
			MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && live)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Collider2D : Component
	{
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString()
		{
			return $"({x:0.00}, {y:0.00}, {z:0.00})";
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, time;
	}

	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static bool isEditor;

		// There is no browser or store app here.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}

	// The device: each call is written out.
	public class AndroidJavaObject
	{
		string name;

		public AndroidJavaObject(string className)
		{
			name = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine(name + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}

		public T GetStatic<T>(string fieldName)
		{
			// Gives the field's own name for a string instead of the Java field's value, and
			// otherwise a new object named after the field.
			return (T)(typeof(T) == typeof(string) ? fieldName : (object)new AndroidJavaObject(fieldName));
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	// The host's part: plays frames and loads scenes.
	public static class Engine
	{
		static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner.live && routine.MoveNext())
				routines.Add((owner, routine));
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Send("Update");
			foreach (var waiting in routines.ToArray())
				if (!(waiting.routine.Current is WaitForSeconds wait) || Time.time >= wait.until)
				{
					routines.Remove(waiting);
					Step(waiting.owner, waiting.routine);
				}
		}

		public static void LoadScene()
		{
			foreach (GameObject o in GameObject.all)
				o.alive &= o.kept;
			GameObject.all.RemoveAll(o => !o.alive);
		}
	}
}
