// Stand-in for the part of the Unity engine that src/ calls; example/Host.cs plays the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up => new(0, 1, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 eulerAngles => rotation.eulerAngles;
		// Turns about the vertical line through point: src/ passes only Vector3.up as the axis.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			double a = angle * Math.PI / 180, x = position.x - point.x, z = position.z - point.z;
			position.x = point.x + (float)(x * Math.Cos(a) + z * Math.Sin(a));
			position.z = point.z + (float)(z * Math.Cos(a) - x * Math.Sin(a));
			rotation.eulerAngles.y += angle;
		}
	}

	public class GameObject {
		public static List<GameObject> scene = new();
		public string tag;
		public Transform transform = new();
		public MonoBehaviour[] components;
		public GameObject(string tag, params MonoBehaviour[] components) {
			this.tag = tag;
			this.components = components;
			foreach (var c in components) c.gameObject = this;
			scene.Add(this);
		}
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// In this stub, an undefined tag gives an empty array, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.tag == tag).ToArray();
		// As the engine calls Awake, Start, Update, LateUpdate and OnTriggerExit.
		public static void SendToAll(string message, params object[] args) {
			foreach (var o in scene.ToArray())
				foreach (var c in o.components)
					c.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var o = new GameObject(original.tag, original.components.Select(c => (MonoBehaviour)c.MemberwiseClone()).ToArray());
			o.transform = new() { position = position, rotation = rotation };
			return o;
		}
		/// <summary>
		/// In this stub, the object leaves the scene at once, unlike Unity, which destroys it after
		/// the current frame's updates.
		/// </summary>
		public static void Destroy(GameObject o) => GameObject.scene.Remove(o);
	}

	public class Collider : MonoBehaviour {}

	public class Rigidbody : MonoBehaviour {
		public Vector3 force;
		public void AddRelativeForce(Vector3 force) => this.force = force;
	}

	public static class Input {
		public static string[] axes = { "Mouse X", "Mouse Y", "Fire1" }, frame;
		public static float GetAxis(string name) => float.Parse(frame[Array.IndexOf(axes, name)]);
		/// <summary>
		/// In this stub, this is true for every frame the axis is nonzero, unlike Unity, which is
		/// true only on the frame the button is pressed.
		/// </summary>
		public static bool GetButtonDown(string name) => GetAxis(name) != 0;
	}

	public static class Time { public static float deltaTime; }

	public static class Application {
		public static string[] levels;
		public static int loadedLevel;
		public static bool isLoadingLevel;
		public static void LoadLevel(int index) { loadedLevel = index; isLoadingLevel = true; }
		public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(levels, name));
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }
}
