// The part of the Unity editor and player that the game needs: its scenes, built in code as the
// scene files would lay them out and registered in build order, the Animator clips that call back
// into the scripts, and the taps and contacts that a player and the physics would deliver.
// Art is blank: sprites are named placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	static readonly string[] menuTags = { "Play_Btn", "Sett_Btn", "Back_Btn", "Ach_Btn", "SinglePlay_Btn", "MultiPlay_Btn", "LevelEdit_Btn", "ToMenu_Btn",
		"Sound-_Btn", "Sound+_Btn", "Music-_Btn", "Music+_Btn", "Lang-_Btn", "Lang+_Btn", "AntiLag_Btn" };
	static readonly string[] settingTags = { "Sound-_Btn", "Sound+_Btn", "Music-_Btn", "Music+_Btn", "Lang-_Btn", "Lang+_Btn", "AntiLag_Btn" };
	static readonly string[] levelMenuTags = { "ToLvl_Btn", "MotoShop_Btn", "Shop_Btn", "CloseBuyWindow_Btn", "SelectBike_Btn", "ToMenu_Btn", "Sett_Btn",
		"GetCoins_Btn", "Reset_Btn", "BuyCoins1_Btn", "BuyCoins2_Btn", "BuyPremium_Btn", "LaterRate_Btn", "RateNow_Btn", "NoShowRate_Btn", "finish" };
	static readonly string[] stats = { "Speed", "Rotation", "TireGrip", "Susp" };
	static readonly string[] clips = { "toMotoShop", "toSeason", "toSetting", "toShop" };
	const float clipLength = 0.2f;
	static int spot;
	static bool registered;

	/// <summary>
	/// Registers the scenes once and loads the named one.
	/// </summary>
	public static void Open(string scene) {
		if (!registered) {
			registered = true;
			World.AddScene("Menu", Menu);
			World.AddScene("MenuLevels", LevelMenu);
			for (int i = 1; i <= 60; i++) {
				World.AddScene("level" + i, Level);
			}
		}
		World.Load(scene);
		Frames(2);
	}

	public static void Frames(int count) {
		for (int i = 0; i < count; i++) {
			World.Frame();
		}
	}

	static GameObject Obj(string name, GameObject parent, params Type[] components) {
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	/// <summary>
	/// A tappable button on a spot of its own, tagged as the scripts read it.
	/// </summary>
	static RectTransform Button(string tag, GameObject parent, string name = null) {
		GameObject go = Obj(name ?? tag, parent, typeof(RectTransform), typeof(Collider2D));
		go.tag = tag;
		go.transform.position = new Vector3(spot % 20 * 2, spot / 20 * 2 + 10, 0);
		spot++;
		return (RectTransform)go.transform;
	}

	/// <summary>
	/// A label with the child copy that the scripts mirror its text into.
	/// </summary>
	static TextMesh Text(string name, GameObject parent) {
		TextMesh text = Obj(name, parent, typeof(TextMesh)).GetComponent<TextMesh>();
		Obj(name + " copy", text.gameObject, typeof(TextMesh));
		return text;
	}

	static Transform Layer(string name, GameObject parent, float z) {
		GameObject go = Obj(name, parent, typeof(MeshRenderer));
		go.transform.position = new Vector3(0, 0, z);
		return go.transform;
	}

	static GameObject MainCamera() {
		GameObject go = Obj("Main Camera", null, typeof(Camera));
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		return go;
	}

	/// <summary>
	/// Gives each public GameObject or TextMesh field that the scene left empty an object of the
	/// field's name under parent.
	/// </summary>
	static void Fill(MonoBehaviour script, GameObject parent) {
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null) {
				field.SetValue(script, Obj(field.Name, parent));
			}
			if (field.FieldType == typeof(TextMesh) && field.GetValue(script) == null) {
				field.SetValue(script, Text(field.Name, parent));
			}
		}
	}

	static void Menu() {
		spot = 0;
		MainCamera();
		GameObject root = Obj("MainMenu", null);
		MainMenu menu = root.AddComponent<MainMenu>();
		menu.Btns = menuTags.Select(tag => Button(tag, root)).ToArray();
		menu.CanvasAnim = Obj("Canvas", root, typeof(Animator)).GetComponent<Animator>();
		menu.btnSound = Obj("btnSound", root, typeof(AudioSource)).GetComponent<AudioSource>();
		menu.music = Obj("music", root, typeof(AudioSource)).GetComponent<AudioSource>();
		Fill(menu, root);

		GameObject backdrop = Obj("backdrop", null);
		speedBackgroundMenu speed = backdrop.AddComponent<speedBackgroundMenu>();
		speed.backgrounds = new[] { Layer("mountains", backdrop, 5), Layer("hills", backdrop, 3) };
		speed.speed = new[] { 1f, 2f };
		speed.backgrounds1 = new[] { Layer("clouds", backdrop, 4), Layer("flakes", backdrop, 1) };
		speed.speed1 = new[] { 0.5f, 3f };
		Layer("snowing", null, 0).gameObject.AddComponent<snowing>();
	}

	static void LevelMenu() {
		spot = 0;
		MainCamera();
		GameObject root = Obj("MenuLevels", null);
		MenuLevels menu = root.AddComponent<MenuLevels>();
		menu.BGScr = root.AddComponent<BuyGame>();
		menu.btnSound = Obj("btnSound", root, typeof(AudioSource)).GetComponent<AudioSource>();
		menu.music = Obj("music", root, typeof(AudioSource)).GetComponent<AudioSource>();
		GameObject canvas = Obj("Canvas", root, typeof(Animator));
		canvas.AddComponent<anim_events>().scr = menu;
		menu.anim = canvas.GetComponent<Animator>();
		PlayClips(menu.anim, canvas);

		List<RectTransform> buttons = levelMenuTags.Select(tag => Button(tag, root)).ToList();
		menu.menu1 = Obj("menu1", root);
		menu.MenuSett = Obj("MenuSett", root);
		menu.MenuSett.SetActive(false);
		buttons.AddRange(settingTags.Select(tag => Button(tag, menu.MenuSett)));
		menu.antiLagCheck = Obj("antiLagCheck", menu.MenuSett);
		menu.menu2 = Obj("menu2", root);
		menu.MenuShop = Obj("MenuShop", root);
		menu.MenuShop.SetActive(false);

		menu.MenuLvl = Obj("MenuLvl", menu.menu2);
		menu.PrevLvlBtn = Button("Prev_Btn", menu.MenuLvl).gameObject;
		menu.NextLvlBtn = Button("Next_Btn", menu.MenuLvl).gameObject;
		menu.season1Lvl = Obj("season1Lvl", menu.MenuLvl);
		menu.season2Lvl = Obj("season2Lvl", menu.MenuLvl);
		menu.season3Lvl = Obj("season3Lvl", menu.MenuLvl);
		menu.season4Lvl = Obj("season4Lvl", menu.MenuLvl);
		menu.lvls2 = Obj("lvls2", menu.season2Lvl);
		menu.lvls3 = Obj("lvls3", menu.season3Lvl);
		menu.lvls4 = Obj("lvls4", menu.season4Lvl);
		menu.block2 = Obj("block2", menu.season2Lvl);
		menu.block3 = Obj("block3", menu.season3Lvl);
		menu.block4 = Obj("block4", menu.season4Lvl);
		GameObject[] pages = { menu.season1Lvl, menu.lvls2, menu.lvls3, menu.lvls4 };
		menu.lvl_Btn = new GameObject[60];
		for (int i = 0; i < 60; i++) {
			GameObject level = Button("Lvl_Btn", pages[i / 15], "lvl" + (i + 1)).gameObject;
			level.AddComponent<SpriteRenderer>();
			Obj("number", level);
			Obj("lock", level).SetActive(false);
			menu.lvl_Btn[i] = level;
		}
		menu.lvl_Btn_spr = new[] { "locked", "current", "stars0", "stars1", "stars2", "stars3" }.Select(s => new Sprite { name = s }).ToArray();

		menu.MenuMotoShop = Obj("MenuMotoShop", menu.menu2);
		menu.MenuMotoShop.SetActive(false);
		GameObject shop = menu.MenuMotoShop;
		menu.PlayLvlBtn = Button("PlayLvl_Btn", shop).gameObject;
		menu.PrevBikeBtn = Button("PrevBike_Btn", shop).gameObject;
		menu.NextBikeBtn = Button("NextBike_Btn", shop).gameObject;
		buttons.AddRange(new[] { menu.PrevLvlBtn, menu.NextLvlBtn, menu.PlayLvlBtn, menu.PrevBikeBtn, menu.NextBikeBtn }.Select(b => (RectTransform)b.transform));
		menu.bikes = Obj("bikes", shop);
		for (int i = 0; i < 4; i++) {
			GameObject bike = Obj("bike" + (i + 1), Obj("stand" + (i + 1), menu.bikes));
			Obj("frame", bike, typeof(SpriteRenderer)).transform.position = new Vector3(0, 2, 0);
			Obj("wheels", bike, typeof(SpriteRenderer));
		}
		menu.advMenu = Obj("advMenu", shop);
		menu.advPrice = new GameObject[4];
		menu.advArrUp = new GameObject[4];
		menu.advDown = new GameObject[4];
		menu.advMax = new GameObject[4];
		menu.advBlock = new GameObject[4];
		menu.advText = new TextMesh[4];
		menu.advTextPrice = new TextMesh[4];
		// The up button's faces (price, free arrow, max badge, premium lock) share its tag.
		for (int i = 0; i < 4; i++) {
			menu.advPrice[i] = Button(stats[i] + "Up_Btn", menu.advMenu, stats[i] + "Price").gameObject;
			menu.advArrUp[i] = Button(stats[i] + "Up_Btn", menu.advMenu, stats[i] + "ArrUp").gameObject;
			menu.advDown[i] = Button(stats[i] + "Down_Btn", menu.advMenu).gameObject;
			menu.advMax[i] = Button(stats[i] + "Up_Btn", menu.advMenu, stats[i] + "Max").gameObject;
			menu.advBlock[i] = Button(stats[i] + "Up_Btn", menu.advMenu, stats[i] + "Block").gameObject;
			menu.advText[i] = Text(stats[i] + "Level", menu.advMenu);
			menu.advTextPrice[i] = Text(stats[i] + "PriceText", menu.advPrice[i]);
		}
		menu.priceAdvBike = new[] { 300, 450, 600, 900 };
		menu.starBike = Obj("starBike", shop);
		menu.starBikeText = Text("starBikeText", menu.starBike);
		menu.textBike4 = Obj("textBike4", shop);
		menu.warning = Obj("warning", root);
		menu.block2Text = Text("block2Text", menu.block2);
		menu.block3Text = Text("block3Text", menu.block3);
		menu.block4Text = Text("block4Text", menu.block4);
		menu.Btns1 = buttons.ToArray();
		Fill(menu, root);
	}

	/// <summary>
	/// The level menu's Animator clips: turning on toMotoShop, toSeason, toSetting or toShop plays a
	/// clip that sends the event named after the bool halfway through and the same name with "Off"
	/// at its end. The settings clip also plays back when toSetting is turned off.
	/// </summary>
	static void PlayClips(Animator anim, GameObject target) {
		List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		bool inEvent = false;
		anim.onSetBool = (name, on) => {
			if (!inEvent && clips.Contains(name) && (on || name == "toSetting") && !events.Any(e => e.Value == name)) {
				events.Add(new KeyValuePair<float, string>(Time.time + clipLength / 2, name));
				events.Add(new KeyValuePair<float, string>(Time.time + clipLength, name + "Off"));
			}
		};
		World.frameEnd = () => {
			inEvent = true;
			foreach (KeyValuePair<float, string> e in events.Where(e => e.Key <= Time.time).ToList()) {
				target.SendMessage(e.Value);
				events.Remove(e);
			}
			inEvent = false;
		};
	}

	static void Level() {
		GameObject scripts = Obj("Scripts", null);
		GameObject bike = Obj("bike", null);
		MotoController moto = bike.AddComponent<MotoController>();
		scripts.AddComponent<AddMoto>().player = bike;
		Obj("body", bike, typeof(Rigidbody2D)).AddComponent<col>().scr = moto;
		Obj("wheel back", bike, typeof(WheelJoint2D)).AddComponent<motoBody>();
		Obj("wheel front", bike, typeof(WheelJoint2D)).AddComponent<motoBody>();
		Obj("rider", bike, typeof(Collider2D)).tag = "man";

		Obj("finish line", null, typeof(Collider2D)).tag = "finish";
		GameObject rockfall = Obj("rockfall", null, typeof(Collider2D));
		rockfall.tag = "sos";
		Obj("rock", rockfall, typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().simulated = false;
		Obj("ground", null, typeof(Collider2D)).AddComponent<colls>();
		GameObject sos = Obj("sos", null, typeof(Collider2D));
		sos.AddComponent<colls>();
		Obj("sos sign", sos).SetActive(false);
		GameObject snowman = Obj("snowman", null);
		foreach (string part in new[] { "base", "belly", "head" }) {
			Obj(part, snowman, typeof(SpriteRenderer), typeof(HingeJoint2D));
		}
		snowman.AddComponent<Snowman>();

		GameObject camera = MainCamera();
		Parallax parallax = camera.AddComponent<Parallax>();
		parallax.backgrounds = new[] { Layer("trees", null, -5), Layer("hills", null, -10) };
		parallax.smoothing = 10;
		parallax.smoothingY = 10;
		parallax_New layers = camera.AddComponent<parallax_New>();
		layers.backgrounds = new[] { Layer("mountains", null, -20), Layer("sky", null, -40) };
		layers.smoothing = 1;
		layers.backgroundsSnow = new[] { Layer("snow near", null, -2), Layer("snow far", null, -4) };
		layers.snow1 = new[] { 10f, 20f };
		layers.smoothingSnow = 1;
	}

	/// <summary>
	/// The active collider tagged or named target, else a hidden one, else null.
	/// </summary>
	static Collider2D Target(string target) {
		List<Collider2D> found = World.objects.Where(o => o.tag == target || o.name == target)
			.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
		return found.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? found.FirstOrDefault();
	}

	/// <summary>
	/// A press on target for one frame: the mouse button, or with touch one finger.
	/// </summary>
	public static bool Press(string target, bool touch = false) {
		return Pointer(target, touch, TouchPhase.Began);
	}

	public static bool Release(string target, bool touch = false) {
		return Pointer(target, touch, TouchPhase.Ended);
	}

	public static bool Tap(string target, bool touch = false) {
		return Press(target, touch) && Release(target, touch);
	}

	static bool Pointer(string target, bool touch, TouchPhase phase) {
		Collider2D collider = Target(target);
		if (collider == null) {
			return false;
		}
		Vector3 point = collider.transform.position;
		if (touch) {
			UnityEngine.Input.SetTouches(new Touch { position = point, phase = phase });
		}
		else {
			UnityEngine.Input.SetMouse(point, phase == TouchPhase.Began, phase == TouchPhase.Ended);
		}
		World.Frame();
		return true;
	}

	/// <summary>
	/// Moves the bike and the camera along x over ten frames.
	/// </summary>
	public static void Ride(float units) {
		Transform bike = GameObject.Find("bike").transform;
		Transform camera = Camera.main.transform;
		for (int i = 0; i < 10; i++) {
			bike.position = bike.position + new Vector3(units / 10, 0, 0);
			camera.position = camera.position + new Vector3(units / 10, 0, 0);
			World.Frame();
		}
	}

	/// <summary>
	/// Delivers a level's contacts as the physics would: "finish" and "sos" are the bike entering
	/// those triggers, and on "sos" the falling rock hits the object named sos; "crash" is the
	/// rider hitting the ground; "break" breaks one of the snowman's joints.
	/// </summary>
	public static bool Contact(string kind) {
		GameObject body = GameObject.Find("body");
		GameObject snowman = GameObject.Find("snowman");
		if (kind == "break" && snowman == null) {
			return false;
		}
		if (kind == "finish") {
			body.SendMessage("OnTriggerEnter2D", GameObject.Find("finish line").GetComponent<Collider2D>());
		}
		if (kind == "sos") {
			body.SendMessage("OnTriggerEnter2D", GameObject.Find("rockfall").GetComponent<Collider2D>());
			GameObject.Find("sos").SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.Find("rock")));
		}
		if (kind == "crash") {
			GameObject.Find("ground").SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.Find("rider")));
		}
		if (kind == "break") {
			UnityEngine.Object.Destroy(snowman.GetComponentInChildren<HingeJoint2D>());
		}
		World.Frame();
		return true;
	}

	/// <summary>
	/// Runs one command-line step and a few frames after it; false when it names nothing here.
	/// </summary>
	public static bool Step(string step) {
		string[] parts = step.Split(':', 2);
		bool inLevel = World.sceneName.StartsWith("level");
		bool done = true;
		if (parts[0] == "wait") {
			World.Wait(float.Parse(parts[1]));
		}
		else if (inLevel && parts[0] == "ride") {
			Ride(float.Parse(parts[1]));
		}
		else if (inLevel && new[] { "finish", "sos", "crash", "break" }.Contains(step)) {
			done = Contact(step);
		}
		else if (parts[0] == "touch") {
			done = Tap(parts[1], true);
		}
		else {
			done = Tap(step);
		}
		Frames(15);
		return done;
	}
}
