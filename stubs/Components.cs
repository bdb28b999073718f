// Stand-in for Unity's built-in components and their services: Camera, 2D physics (colliders,
// contacts, raycasts, bodies, joints), renderers, TextMesh, Animator and AudioSource. Nothing is
// drawn, simulated or heard; each keeps the state that the scripts set and the host reads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Camera : Component {
		/// <summary>
		/// The first active camera on an object tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get { return World.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>
		/// Screen and world share one plane and one scale here.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	/// <summary>
	/// A unit box around the object's position.
	/// </summary>
	public class Collider2D : Component {
		internal bool Contains(Vector2 point) {
			Vector3 center = transform.position;
			return Math.Abs(point.x - center.x) <= 0.5f && Math.Abs(point.y - center.y) <= 0.5f;
		}
	}

	public class Collision2D {
		public Collision2D(GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D {
		/// <summary>
		/// Only the point itself is tested, as a cast of distance 0 does.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			Collider2D hit = World.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>())
				.FirstOrDefault(c => c != null && c.Contains(origin));
			return new RaycastHit2D { collider = hit };
		}
	}

	public class Rigidbody2D : Component {
		public bool simulated = true;
	}

	public class HingeJoint2D : Component {
	}

	public class WheelJoint2D : Component {
		public Rigidbody2D connectedBody;
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class MeshRenderer : Component {
		public Material material { get; } = new Material();
	}

	public class Mesh : Object {
	}

	public class MeshFilter : Component {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Animator : Component {
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		/// <summary>
		/// Set by the host to see each SetBool, as the controller's state machine would.
		/// </summary>
		public Action<string, bool> onSetBool;

		public void SetBool(string name, bool value) {
			bools[name] = value;
			if (onSetBool != null) {
				onSetBool(name, value);
			}
		}

		public bool GetBool(string name) {
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class AudioSource : Component {
		public float volume = 1;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}
}
