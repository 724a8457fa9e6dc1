// Stand-in for Unity and its sample CrossPlatformInputManager: only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static List<Component> components = new ();
		public static T FindObjectOfType<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Removes the component at once, so GetComponent finds it gone straight away, unlike
		/// Unity, which defers destruction to the end of the frame.
		/// </summary>
		public static void Destroy (Component c) => components.Remove (c);
		// The frame loop: Start once, then fixedSteps FixedUpdates and Update, on each enabled script.
		public static void PlayFrame (int fixedSteps = 1) {
			foreach (string step in new[] { "Start" }.Concat (Enumerable.Repeat ("FixedUpdate", fixedSteps)).Append ("Update"))
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().Where (b => b.enabled && (step != "Start" || !b.started)).ToList ()) {
					Call (b, step);
					b.started = true;
				}
			Input.pressed.Clear ();
		}
		protected static void Call (Component c, string name, params object[] args) =>
			c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args);
	}

	public class GameObject : Object {
		public string tag;
		public int layer;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject () => transform = AddComponent<Transform> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Call (c, "Awake");
			return c;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault (c => c.gameObject == this);
		/// <summary>
		/// Only sets the flag, and PlayFrame still runs the object's scripts, unlike Unity, where
		/// an inactive GameObject gets no Update.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public bool CompareTag (string tag) => gameObject.tag == tag;
		public void SendMessage (string name, object value) {
			foreach (Component c in components.Where (c => c.gameObject == gameObject).ToList ())
				Call (c, name, value);
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);
		public void LookAt (Transform target) { forward = Vector3.Normalize (target.position - position); }
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
		public bool useGravity = true;
		public void MoveRotation (Quaternion rot) => rotation = rot;
	}

	public class FixedJoint : Component { public Rigidbody connectedBody; }

	public class Collider : Component { }

	public class Animator : Component {
		public int triggers;
		public void SetTrigger (string name) => triggers++;
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which stores the parameter on the Animator.
		/// </summary>
		public void SetBool (string name, bool value) { }
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 zero, down = new Vector3 (0, -1, 0);
		public static Vector3 Normalize (Vector3 v) => v * (1 / MathF.Sqrt (Dot (v, v)));
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => a * -1;
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Angle (Vector3 from, Vector3 to) => MathF.Acos (Math.Clamp (Dot (Normalize (from), Normalize (to)), -1, 1)) * 180 / MathF.PI;
	}

	public record struct Quaternion (float x, float y, float z, float w);

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public record struct Ray (Vector3 origin, Vector3 direction);

	public struct RaycastHit { public Collider collider; }

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = default;
			foreach (Collider c in Object.components.OfType<Collider> ()) {
				Vector3 toCenter = c.transform.position - ray.origin;
				float along = Vector3.Dot (toCenter, ray.direction);
				// Every collider counts as a sphere of radius 0.5 around its position, on any
				// layer, unlike Unity, which tests the collider's real shape.
				float enter = along - MathF.Sqrt (0.25f - Vector3.Dot (toCenter, toCenter) + along * along);
				if (enter > 0 && enter <= maxDistance) {
					hit.collider = c;
					maxDistance = enter;
				}
			}
			return hit.collider != null;
		}
	}

	public static class LayerMask {
		public static string[] names;
		public static int NameToLayer (string layerName) => Array.IndexOf (names, layerName);
	}

	public enum KeyCode { E }

	public static class Input {
		public static List<KeyCode> pressed = new ();
		public static bool GetKeyDown (KeyCode key) => pressed.Contains (key);
	}
}

namespace UnitySampleAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		public static Dictionary<string, float> axes = new ();
		public static float GetAxis (string name) => axes.GetValueOrDefault (name);
	}
}
