// Stand-in for the part of Unity the scripts call, and what the host needs; no physics engine,
// renderer, sound or window.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float x = 2 * (q.y * v.z - q.z * v.y), y = 2 * (q.z * v.x - q.x * v.z), z = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * x + q.y * z - q.z * y, v.y + q.w * y + q.z * x - q.x * z, v.z + q.w * z + q.x * y - q.y * x);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
	}

	public enum KeyCode { None, Escape = 27 }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object {
		public string name;
		internal float destroyAt = float.PositiveInfinity;
		/// <summary>
		/// Unity removes the object once t seconds pass, but this stub only stamps that time; from
		/// then on Alive, Find and Raycast skip such a GameObject while it stays in the list.
		/// </summary>
		public static void Destroy(Object obj, float t) { obj.destroyAt = Time.time + t; }
	}

	public class GameObject : Object {
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		internal static List<GameObject> Alive() => scene.FindAll(g => Time.time < g.destroyAt);

		public static GameObject Find(string name) => Alive().Find(g => g.name == name);

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		// True when a MonoBehaviour had the method.
		public bool SendMessage(string methodName, object value = null) {
			// Unity's SendMessage returns nothing and, with its default RequireReceiver, logs an
			// error when no component has the method; this stub reports that as false and logs
			// nothing.
			bool received = false;
			foreach (var c in components.ToArray()) {
				var method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (c is MonoBehaviour && method != null) {
					method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
					received = true;
				}
			}
			return received;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) {
			bool received = false;
			for (var t = transform; t != null; t = t.parent)
				received |= t.gameObject.SendMessage(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new InvalidOperationException(methodName + " has no receiver");
		}
	}

	// No hierarchy maths: parent only links SendMessageUpwards' chain.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Transform parent;
		public Quaternion localRotation => rotation;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Translate(float x, float y, float z) {
			var step = rotation * new Vector3(x, y, z);
			position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
	}

	// The sound device.
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("(sound: " + clip.name + ")"); }
	}

	public class AudioClip : Object {
		public float length;
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	// A sphere around the position.
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Texture : Object {}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			var length = Math.Sqrt(Vector3.Dot(direction, direction));
			foreach (var g in GameObject.Alive()) {
				var collider = g.GetComponent<Collider>();
				if (collider == null || (layerMask >> g.layer & 1) == 0) continue;
				var toCentre = g.transform.position - origin;
				var along = Vector3.Dot(toCentre, direction) / length;
				var half = Math.Sqrt(collider.radius * collider.radius - Vector3.Dot(toCentre, toCentre) + along * along);
				// Unity skips a collider whose inside holds the origin, but here along + half >= 0
				// lets such a sphere count as hit.
				if (along + half >= 0 && along - half <= maxDistance) {
					hitInfo.transform = g.transform;
					maxDistance = (float)Math.Max(0, along - half);
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Screen {
		public static int width, height;
	}

	public static class GUI {
		public static int depth;
		public static Color backgroundColor;
	}

	public static class Input {
		public static KeyCode keyDown;
		/// <summary>
		/// Unity returns true only in the frame the key goes down, but this stays true for as long
		/// as keyDown holds the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// This only records the name, where Unity would load that scene.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}
