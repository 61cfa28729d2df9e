// A plain stand-in for the Unity engine: no rendering, physics or sound. It holds only the members
// that the scripts, example/ and tests/ call, and keeps what the scripts ask of the engine readable.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public Type type; public RequireComponent(Type type) { this.type = type; } }

	public class Object {
		public string name;
		public static List<Transform> copies = new List<Transform>();
		// Copies a Transform; Quaternion.identity is the only rotation that the scripts pass.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = (Transform)original.MemberwiseClone();
			copy.position = position; copy.eulerAngles = new Vector3(); copies.Add(copy);
			return copy;
		}
	}

	public class Component : Object {
		Transform own;
		readonly Dictionary<Type, Component> required = new Dictionary<Type, Component>();
		public Component() {
			foreach (RequireComponent r in GetType().GetCustomAttributes(typeof(RequireComponent), true))
				required[r.type] = (Component)Activator.CreateInstance(r.type);
		}
		/// <summary>
		/// Each component gets its own Transform in this stub, whereas in Unity all components of
		/// one GameObject share a single Transform.
		/// </summary>
		public Transform transform => this as Transform ?? (own ??= new Transform());
		public AudioSource audio => required.GetValueOrDefault(typeof(AudioSource)) as AudioSource;
		public Animation animation => required.GetValueOrDefault(typeof(Animation)) as Animation;
		/// <summary>
		/// Calls the method on this one object and silently skips a name it lacks, whereas Unity
		/// sends to every component of the GameObject and by default logs an error when none
		/// receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour {}
	public class Collider : Component {}
	public class Camera : Behaviour { public Matrix4x4 projectionMatrix; }

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public void Rotate(Vector3 axis, float angle) { Rotate(new Vector3(axis.x * angle, axis.y * angle, axis.z * angle)); }
		/// <summary>
		/// Adds the angles straight onto eulerAngles with no wrap into 0 to 360, unlike Unity,
		/// which composes rotations and reports angles in that range.
		/// </summary>
		public void Rotate(Vector3 eulers) { eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z); }
	}

	public class AudioSource : Behaviour { public bool isPlaying; public void Play() { isPlaying = true; } public void Stop() { isPlaying = false; } }
	public class Animation : Behaviour { public bool isPlaying; public void Play() { isPlaying = true; } public void Stop() { isPlaying = false; } }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}
	public struct Quaternion { public static Quaternion identity; }
	public struct Matrix4x4 {
		float[] v;
		public float this[int row, int column] { get => v?[row * 4 + column] ?? 0; set => (v ??= new float[16])[row * 4 + column] = value; }
	}
	public struct Rect { public Rect(float x, float y, float width, float height) {} }
	public class GUIStyle {}

	public static class GUI {
		// The labels drawn in this frame; Input.NextFrame starts a new frame.
		public static List<(string text, GUIStyle style)> labels = new List<(string, GUIStyle)>();
		public static void Label(Rect position, string text, GUIStyle style = null) { labels.Add((text, style)); }
	}

	public enum KeyCode { Escape, F1, F5, F6, F7, F8, F9, F10, F12 }
	public static class Input {
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		// The host starts each frame with the names of the keys held in it ("w", "f", "f12", "escape").
		public static void NextFrame(params string[] keys) { before = held; held = new HashSet<string>(keys); GUI.labels.Clear(); }
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString().ToLower());
		public static bool GetKeyUp(KeyCode key) => before.Contains(key.ToString().ToLower()) && !GetKey(key);
		public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
	}

	public static class Screen {
		public static int width = 1600, height = 900;
		public static bool showCursor = true, fullScreen;
	}

	public static class Application {
		public static List<string> requests = new List<string>();
		public static void LoadLevel(string name) { requests.Add("LoadLevel " + name); }
		public static void Quit() { requests.Add("Quit"); }
	}

	public static class Mathf { public static float Max(float a, float b) => a > b ? a : b; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
