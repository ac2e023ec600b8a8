// A plain stand-in for the Unity engine, which can't be had here: only the members the game's scripts call,
// and the little a host needs to drive them (adding components, sending messages, setting deltaTime,
// advancing game time, pressing a key for a frame, empty PlayerPrefs). It renders nothing and loads no scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public bool destroyed;
		// what DontDestroyOnLoad keeps when the next scene loads
		public static readonly List<Object> keptOnLoad = new List<Object> ();

		// a GameObject's scripts get OnDestroy once
		public static void Destroy (Object obj) {
			if (obj.destroyed) {
				return;
			}
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				gameObject.SendMessage ("OnDestroy");
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			keptOnLoad.Add (target);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject () {
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		// calls that method, private ones too, on every script of this object that has it
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour behaviour) {
					behaviour.Call (methodName, value);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public class Transform : Component {
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles.x += xAngle;
			eulerAngles.y += yAngle;
			eulerAngles.z += zAngle;
		}
	}

	public class Collider : Component {
	}

	public class MonoBehaviour : Component {
		class Pending {
			public MonoBehaviour target;
			public string methodName;
			public float due;
		}
		static readonly List<Pending> pending = new List<Pending> ();

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			pending.Add (new Pending { target = this, methodName = methodName, due = Time.time + time });
		}

		internal static void RunDueInvokes () {
			foreach (Pending invoke in pending.ToArray ()) {
				if (invoke.due <= Time.time) {
					pending.Remove (invoke);
					invoke.target.Call (invoke.methodName, null);
				}
			}
		}

		internal void Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static bool HasKey (string key) {
			return ints.ContainsKey (key);
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Time {
		// 1/64 s is exact in a float, so 64 frames make one second of game time
		public static float deltaTime = 1f / 64;
		public static float time;

		// moves game time on and runs the Invokes that are due
		public static void Advance (float seconds) {
			time += seconds;
			MonoBehaviour.RunDueInvokes ();
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		static readonly List<KeyCode> down = new List<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}

		// the key is down for this frame only: EndFrame lets it go
		public static void Press (KeyCode key) {
			down.Add (key);
		}

		public static void EndFrame () {
			down.Clear ();
		}
	}

	public static class Application {
		public static int loadedLevel = -1;
		public static bool quitting;

		public static void LoadLevel (int index) {
			Console.WriteLine ("Application.LoadLevel (" + index + ")");
			loadedLevel = index;
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit ()");
			quitting = true;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
