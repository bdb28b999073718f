// Stand-in for the Unity engine's object model and player loop: UnityEngine.Object, GameObject,
// Component, MonoBehaviour, Transform and RectTransform. Unity is not rebuilt here. World is the
// host's side of this stand-in: one global scene that a host program fills, runs frame by frame
// and reloads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return o != null;
		}

		public override bool Equals(object o) {
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public static void Destroy(Object o) {
			World.destroyQueue.Add(o);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			foreach (Type type in components.Where(t => t != typeof(RectTransform))) {
				AddComponent(type);
			}
			World.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
			// object's scripts.
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			// Unity's serializer leaves no public string field null.
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (field.FieldType == typeof(string) && field.GetValue(component) == null) {
					field.SetValue(component, string.Empty);
				}
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found) {
			if (!go.activeInHierarchy) {
				return;
			}
			found.AddRange(go.components.OfType<T>());
			for (int i = 0; i < go.transform.childCount; i++) {
				Collect(go.transform.GetChild(i).gameObject, found);
			}
		}

		public static GameObject Find(string name) {
			return World.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the named method, private ones included, on every MonoBehaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			// A name that no script defines is silently ignored here, unlike Unity's default,
			// which logs an error when a message has no receiver.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				World.Call(behaviour, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() {
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() {
			return gameObject.GetComponentsInChildren<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		public Vector3 position {
			// Adds the parent's position only, unlike Unity, which also applies the parent's
			// rotation and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}
	}

	public class RectTransform : Transform {
	}

	/// <summary>
	/// The host's side: scenes registered by name in build order, the objects of the loaded one,
	/// and the player loop. Each frame is one fixed step long.
	/// </summary>
	public static class World {
		const float fixedStep = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>
		/// Runs at the end of each frame, after LateUpdate; a scene sets it to play its animation clips.
		/// </summary>
		public static Action frameEnd;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int loadedLevel;
		internal static int pendingLevel = -1;

		public static void AddScene(string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static string sceneName {
			get { return scenes[loadedLevel].Key; }
		}

		internal static int SceneIndex(string name) {
			return scenes.FindIndex(s => s.Key == name);
		}

		public static void Load(string name) {
			LoadNow(SceneIndex(name));
		}

		static void LoadNow(int index) {
			foreach (GameObject o in objects) {
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			destroyQueue.Clear();
			frameEnd = null;
			pendingLevel = -1;
			loadedLevel = index;
			scenes[index].Value();
		}

		public static void Frame() {
			Time.deltaTime = fixedStep;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours) {
				// Start is the only start-up message: this stub never calls Awake or OnEnable,
				// which Unity calls before Start.
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start", null);
				}
			}
			foreach (string method in new[] { "FixedUpdate", "Update", "LateUpdate" }) {
				foreach (MonoBehaviour b in behaviours) {
					if (b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
						Call(b, method, null);
					}
				}
			}
			if (frameEnd != null) {
				frameEnd();
			}
			foreach (Object o in destroyQueue.ToList()) {
				Remove(o);
			}
			destroyQueue.Clear();
			Input.Clear();
			Time.time += fixedStep;
			if (pendingLevel >= 0) {
				LoadNow(pendingLevel);
			}
		}

		public static void Wait(float seconds) {
			Time.time += seconds;
		}

		static void Remove(Object o) {
			o.destroyed = true;
			if (o is Component) {
				((Component)o).gameObject.components.Remove((Component)o);
				return;
			}
			GameObject go = (GameObject)o;
			while (go.transform.childCount > 0) {
				Remove(go.transform.GetChild(0).gameObject);
			}
			go.transform.parent = null;
			go.components.ForEach(c => c.destroyed = true);
			objects.Remove(go);
		}

		internal static void Call(MonoBehaviour behaviour, string methodName, object value) {
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
