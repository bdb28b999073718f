// Starts the game in the "Menu" scene, runs the steps given on the command line and prints after
// each what the scripts changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		Scenes.Open("Menu");
		Console.WriteLine("scene: " + World.sceneName);
		foreach (string step in args) {
			Console.WriteLine("> " + step);
			// Holds the scene's first object so a scene change can be detected: a load marks every
			// old object destroyed, and UnityEngine.Object's == then makes this reference equal
			// null even though it still points at the old object.
			GameObject first = World.objects[0];
			Dictionary<string, string> before = Snapshot();
			if (!Scenes.Step(step)) {
				Console.WriteLine("  nothing named " + step + " in this scene");
			}
			Dictionary<string, string> after = Snapshot();
			bool loaded = first == null;
			if (loaded) {
				Console.WriteLine("  scene now: " + World.sceneName);
			}
			foreach (KeyValuePair<string, string> entry in after) {
				string old;
				// After a load, only PlayerPrefs entries are compared, since every object key of
				// the new scene would otherwise show as a change; a key with no earlier value
				// prints "-" as its old value.
				if ((!loaded || entry.Key.StartsWith("PlayerPrefs")) && (!before.TryGetValue(entry.Key, out old) || old != entry.Value)) {
					Console.WriteLine("  " + entry.Key + ": " + (old ?? "-") + " -> " + entry.Value);
				}
			}
			// Only keys missing from the new snapshot count as gone, and after a load only
			// PlayerPrefs keys, for the same reason as above.
			List<string> gone = before.Keys.Where(k => !after.ContainsKey(k) && (!loaded || k.StartsWith("PlayerPrefs"))).ToList();
			List<string> goneObjects = gone.Where(k => k.EndsWith(" shown")).Select(k => k.Substring(0, k.Length - 6)).ToList();
			foreach (string key in gone) {
				string path = key.EndsWith(" shown") ? key.Substring(0, key.Length - 6) : null;
				// Prints one "gone" line per vanished object, not one per key: if "bike shown"
				// disappeared, "bike position" (own key, "bike ") and "bike/body shown" (child,
				// "bike/") are skipped. The path == null test keeps "bike shown" itself from
				// matching "bike " and hiding its own line.
				if (!goneObjects.Any(o => key.StartsWith(o + "/") || (path == null && key.StartsWith(o + " ")))) {
					Console.WriteLine("  " + (path ?? key) + ": gone");
				}
			}
		}
	}

	/// <summary>
	/// Joins names from the root down with "/", such as "bike/body"; siblings that share a name get
	/// the same path, so later ones overwrite earlier ones in the snapshot.
	/// </summary>
	static string Path(GameObject o) {
		return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
	}

	/// <summary>
	/// What a player would see of the scene, and the saved prefs, keyed by object path.
	/// </summary>
	static Dictionary<string, string> Snapshot() {
		// Keys are an object path, a space and a property, such as "bike/body Rigidbody2D
		// simulated"; every value is a string so two snapshots compare with plain string equality.
		Dictionary<string, string> state = new Dictionary<string, string>();
		foreach (GameObject o in World.objects) {
			string path = Path(o);
			state[path + " shown"] = o.activeSelf ? "yes" : "no";
			state[path + " position"] = o.transform.position.ToString();
			state[path + " scale"] = o.transform.localScale.ToString();
			foreach (Component c in o.GetComponents<Component>()) {
				string key = path + " " + c.GetType().Name;
				if (c is TextMesh) {
					state[key + " text"] = ((TextMesh)c).text.Replace(Environment.NewLine, " ");
					state[key + " color"] = ((TextMesh)c).color.ToString();
				}
				if (c is SpriteRenderer) {
					Sprite sprite = ((SpriteRenderer)c).sprite;
					state[key + " sprite"] = sprite == null ? "none" : sprite.name;
					state[key + " color"] = ((SpriteRenderer)c).color.ToString();
				}
				if (c is MeshRenderer) {
					state[key + " offset"] = ((MeshRenderer)c).material.mainTextureOffset.ToString();
				}
				if (c is Animator) {
					foreach (KeyValuePair<string, bool> b in ((Animator)c).bools) {
						state[key + " " + b.Key] = b.Value.ToString();
					}
				}
				if (c is AudioSource) {
					// Two decimals at most, so 0.5 prints as "0.5".
					state[key + " volume"] = ((AudioSource)c).volume.ToString("0.##");
				}
				if (c is Collider2D) {
					// The value never changes; the key only records that the collider exists, so
					// removing it shows up as gone.
					state[key] = "on";
				}
				if (c is Rigidbody2D) {
					state[key + " simulated"] = ((Rigidbody2D)c).simulated.ToString();
				}
				if (c is WheelJoint2D) {
					Rigidbody2D body = ((WheelJoint2D)c).connectedBody;
					state[key + " connectedBody"] = body == null ? "none" : body.gameObject.name;
				}
				if (c is MonoBehaviour) {
					// Every public bool field of each script is recorded, such as MotoController's
					// finishBool as "bike MotoController finishBool".
					foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(bool))) {
						state[key + " " + field.Name] = field.GetValue(c).ToString();
					}
				}
			}
		}
		// Saved prefs use a "PlayerPrefs " prefix, which is what lets them through the after-load
		// filters above.
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved) {
			state["PlayerPrefs " + pref.Key] = pref.Value.ToString();
		}
		return state;
	}
}
