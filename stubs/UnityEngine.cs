// Stand-in for the Unity engine, which can't be had here: only the members the game's scripts
// call, behaving as Unity does where the scripts rely on it. Game time moves only through PassTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Empties the scene and drops every waiting coroutine.
		/// </summary>
		public static void NewScene() {
			scene.Clear();
			MonoBehaviour.routines.Clear();
		}

		public static GameObject Find(string name) {
			return scene.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A message no component handles is silently skipped in this stub, whereas Unity's
		/// SendMessage by default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToList())
				Call(component, methodName);
		}

		internal static object Call(Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(component, null);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component { }

	public class MonoBehaviour : Component {
		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public float due;
		}

		internal static List<Routine> routines = new List<Routine>();
		static float now;

		public void StartCoroutine(string methodName) {
			Resume(new Routine { owner = this, name = methodName, steps = (IEnumerator)GameObject.Call(this, methodName) });
		}

		public void StopCoroutine(string methodName) {
			routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		/// <summary>
		/// Lets game time pass, resuming each coroutine when its wait is over, in the order of their times.
		/// </summary>
		public static void PassTime(float seconds) {
			float end = now + seconds;
			Routine next;
			while ((next = routines.Where(r => r.due <= end).OrderBy(r => r.due).FirstOrDefault()) != null) {
				routines.Remove(next);
				now = next.due;
				Resume(next);
			}
			now = end;
		}

		static void Resume(Routine routine) {
			if (!routine.steps.MoveNext())
				return;
			// Only WaitForSeconds is understood here. A yield of null, which Unity resumes on the
			// next frame, fails this cast.
			routine.due = now + ((WaitForSeconds)routine.steps.Current).seconds;
			routines.Add(routine);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Color {
		public static Color clear = new Color(0, 0, 0, 0);
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class ConstantForce2D : Component { }

	public class AudioSource : Component {
		// There is no sound device here.
		public void Play() {
			Console.WriteLine("(sound of " + gameObject.name + ")");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory in this stub, whereas Unity's PlayerPrefs keeps them across
		/// runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}
}
