// Stand-in for the Unity engine, which cannot be had here: only the types and members that the
// project's scripts call, plus what the host (the example or a test) needs to set a frame's time
// and input, add components and read what happened. No physics, drawing, sound output or browser.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		float destroyTime = float.PositiveInfinity;

		internal virtual bool destroyed { get { return Time.time >= destroyTime; } }

		public static void Destroy(Object obj, float t = 0) {
			obj.destroyTime = Time.time + t;
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).keep = true;
		}

		/// <summary>
		/// Clones the original component's GameObject, with copies of all its components, at the given
		/// place and rotation, and returns the copy's component of the original's kind.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ((Component)original).gameObject;
			GameObject copy = new GameObject { tag = source.tag };
			foreach (Component part in source.components) {
				if (part is Transform) continue;
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy.GetComponent(original.GetType());
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public string tag;
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject() {
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T part = new T { gameObject = this };
			components.Add(part);
			return part;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Takes away every object that DontDestroyOnLoad did not keep.
		internal static void Unload() {
			foreach (GameObject go in scene) if (!go.keep) Destroy(go);
			scene.RemoveAll(go => !go.keep);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		internal override bool destroyed { get { return base.destroyed || gameObject.destroyed; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }

		// Moves in the object's own axes, as Unity's default does.
		public void Translate(float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		// The rotation as angles in degrees from 0 to 360, turned about z, then x, then y.
		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
			set { this = Turn(new Vector3(0, 1, 0), value.y) * Turn(new Vector3(1, 0, 0), value.x) * Turn(new Vector3(0, 0, 1), value.z); }
		}

		static float Degrees(double radians) {
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : degrees;
		}

		static Quaternion Turn(Vector3 axis, float degrees) {
			float s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos(degrees * Math.PI / 360) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion {
				x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
			};
		}

		// Rotates v: v + 2w(q x v) + 2 q x (q x v), for the vector part q.
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public static class Time {
		// Set by the host for each frame.
		public static float time, deltaTime;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Space }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		// Set by the host for each frame: the touches on screen and the key pressed down.
		public static Touch[] current = new Touch[0];
		public static KeyCode? keyDown;

		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	public static class Application {
		// What was asked for last: the level (index or name) and the address.
		public static object loadedLevel;
		public static string openedURL;

		public static void LoadLevel(int index) { Load(index); }
		public static void LoadLevel(string name) { Load(name); }
		public static void OpenURL(string url) { openedURL = url; }

		static void Load(object level) {
			loadedLevel = level;
			GameObject.Unload();
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public bool mute;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour { }

	public class Light : Behaviour { }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public Vector2 totalForce;
		public void AddForce(Vector2 force) { totalForce = totalForce + force; }
	}

	public class Collider2D : Behaviour {
		// The collider is taken as a box of this size around its object's position.
		public Vector2 size = new Vector2(1, 1);

		public bool OverlapPoint(Vector2 point) {
			Vector3 center = transform.position;
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2;
		}
	}

	// An orthographic camera looking down the z axis, pixelWidth by pixelHeight pixels on screen.
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public int pixelWidth, pixelHeight;

		// The first camera on a live object tagged MainCamera.
		public static Camera main {
			get {
				GameObject go = GameObject.scene.Find(g => g != null && g.tag == "MainCamera" && g.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unit = 2 * orthographicSize / pixelHeight;
			Vector3 center = transform.position;
			return new Vector3(center.x + (position.x - pixelWidth / 2f) * unit, center.y + (position.y - pixelHeight / 2f) * unit, center.z + position.z);
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement {
		// The texture's rectangle on screen, in pixels.
		public System.Drawing.RectangleF pixelInset;
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition.x, screenPosition.y); }
	}

	public class GUIText : GUIElement {
		public string text;
	}
}
