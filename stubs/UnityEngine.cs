// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Removes the object at once, whereas Unity's Destroy waits until after the current
		/// frame's updates.
		/// </summary>
		public static void Destroy (Object o) => GameObject.scene.Remove (o as GameObject);
		public static implicit operator bool (Object o) => o is GameObject g ? GameObject.scene.Contains (g) : o is Component c && c.gameObject;
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new ();
		internal List<Component> components = new ();
		public bool activeSelf = true;
		public string tag;
		public int layer;
		public Transform transform;
		public GameObject (string name) { this.name = name; scene.Add (this); transform = AddComponent<Transform> (); }
		public static GameObject Find (string name) => scene.Find (g => g.activeSelf && g.name == name);
		public void SetActive (bool value) => activeSelf = value;
		public Animation animation => GetComponent<Animation> ();
		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public void SendMessage (string method, params object[] value) {
			foreach (var c in components)
				c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D> ();
		public Camera camera => GetComponent<Camera> ();
	}

	public class MonoBehaviour : Component {
		internal string invoked;
		internal float due, rate;
		public void InvokeRepeating (string method, float time, float repeatRate) { invoked = method; due = time; rate = repeatRate; }
		public void CancelInvoke () => invoked = null;
	}

	public class Transform : Component {
		public Vector3 position, localScale = new (1, 1, 1);
		public Transform parent;
	}

	public record struct Vector2 (float x, float y) {
		public static implicit operator Vector2 (Vector3 v) => new (v.x, v.y);
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 zero;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float k) => new (a.x * k, a.y * k, a.z * k);
		/// <summary>
		/// Ignores velocity and moves a deltaTime/smoothTime share of the gap, unlike Unity, which
		/// updates the velocity argument.
		/// </summary>
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) => current + (target - current) * Math.Min (1, Time.deltaTime / smoothTime);
	}

	public static class Mathf { public static float Abs (float f) => Math.Abs (f); }
	public static class Time { public static float timeScale = 1, deltaTime; }
	/// <summary>
	/// An empty body, whereas Unity changes the screen resolution.
	/// </summary>
	public static class Screen { public static void SetResolution (int width, int height, bool fullscreen) { } }
	public enum KeyCode { Space, Joystick1Button0, Escape, Return }
	public struct LayerMask { public int value; }
	/// <summary>
	/// Both setters do nothing here, unlike Unity, which stores the Animator parameter.
	/// </summary>
	public class Animator : Component { public void SetBool (string name, bool value) { } public void SetFloat (string name, float value) { } }
	public class Animation : Component { public bool isPlaying; public void Play () => isPlaying = true; }
	public class Rigidbody2D : Component { public Vector2 velocity; public void AddForce (Vector2 force) { velocity.x += force.x / 50; velocity.y += force.y / 50; } }
	public class Collider2D : Component { public Vector2 size; }
	public class Collision2D : Component { }

	public class Camera : Component {
		public Vector3 WorldToViewportPoint (Vector3 p) => p - transform.position + new Vector3 (0.5f, 0.5f, 0);
		public Vector3 ViewportToWorldPoint (Vector3 p) => p + transform.position - new Vector3 (0.5f, 0.5f, 0);
	}

	public static class Input {
		internal static float axis;
		internal static KeyCode[] keys;
		/// <summary>
		/// The axis name is ignored, whereas Unity returns the named axis's value.
		/// </summary>
		public static float GetAxis (string name) => axis;
		public static bool GetKeyDown (KeyCode key) => keys.Contains (key);
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (int level) {
			GameObject.scene.Clear ();
			Game.Load (loadedLevel = level);
			foreach (var m in new[] { "Awake", "Start" })
				foreach (var g in GameObject.scene) g.SendMessage (m);
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapCircle (Vector2 p, float radius, LayerMask mask) =>
			GameObject.scene.Where (g => g.activeSelf && (mask.value >> g.layer & 1) == 1).SelectMany (g => g.components.OfType<Collider2D> ())
				.FirstOrDefault (c => Math.Abs (p.x - c.transform.position.x) <= c.size.x / 2 + radius && Math.Abs (p.y - c.transform.position.y) <= c.size.y / 2 + radius);
	}

	public static class Engine {
		public static void Frame (float axis, KeyCode[] keys) {
			Input.axis = axis;
			Input.keys = keys;
			float dt = Time.deltaTime = Time.timeScale / 50;
			var active = GameObject.scene.Where (g => g.activeSelf).ToList ();
			if (Time.timeScale > 0)
				foreach (var g in active) g.SendMessage ("FixedUpdate");
			foreach (var b in active.SelectMany (g => g.components.OfType<Rigidbody2D> ())) {
				var t = b.transform;
				float y = t.position.y;
				b.velocity.y -= 9.81f * dt;
				t.position.x += b.velocity.x * dt;
				t.position.y += b.velocity.y * dt;
				if (Physics2D.OverlapCircle (t.position, 0, new () { value = -1 })) {
					t.position.y = y;
					b.velocity.y = 0;
				}
			}
			foreach (var g in active) g.SendMessage ("Update");
			foreach (var m in active.SelectMany (g => g.components.OfType<MonoBehaviour> ()))
				if (m.invoked != null && (m.due -= dt) <= 0) {
					m.due += m.rate;
					m.gameObject.SendMessage (m.invoked);
				}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text = ""; }
}
