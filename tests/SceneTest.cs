using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved game, the ad stand-in ready with a viewer who watches to the
/// end, and the console captured in output.
/// </summary>
public abstract class SceneTest {
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest() {
		PlayerPrefs.DeleteAll();
		Advertisement.ready = true;
		Advertisement.viewerResult = ShowResult.Finished;
		Console.SetOut(output);
	}

	protected static GameObject Find(string name) {
		return World.objects.First(o => o.name == name);
	}

	protected static string Text(string name) {
		return Find(name).GetComponent<TextMesh>().text;
	}

	protected static bool Shown(string name) {
		return Find(name).activeSelf;
	}

	protected static T Script<T>() {
		return World.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	protected static bool Anim(string name) {
		return Script<MenuLevels>().anim.GetBool(name);
	}

	/// <summary>
	/// A step as the example runs it: a tap (or "touch:" one), then a few frames.
	/// </summary>
	protected static void Step(params string[] steps) {
		foreach (string step in steps) {
			Assert.True(Scenes.Step(step), step);
		}
	}
}
