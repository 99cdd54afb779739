// The start: plays the Unity player's part, and no more. It builds each scene that the game loads
// in code, runs frames at 50 a second and turns typed lines into clicks, slides, touches and
// triggers; see the README for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Components whose Start has already been invoked. Load clears it, so the scripts of each
	/// newly built scene get their own Start in their first frame, and a component is never started
	/// twice while it stays in one scene.
	/// </summary>
	static readonly HashSet<Component> started = new HashSet<Component>();

	public static void Main()
	{
		// The splash scene is built before any input is read. After that, each typed line is run
		// until standard input ends or a script sets Application.quitting.
		Load("Splash");
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>Replaces the open scene with the named one, built as the scene file would hold it.</summary>
	public static void Load(string scene)
	{
		// The pending request is cleared before anything else. Both Frames and Run call Load while
		// levelToLoad is set, so leaving it set would load the scene over again. It is also
		// cleared for an unknown name, so "no scene" is printed once and the open scene stays.
		Application.levelToLoad = null;
		Action build;
		if (!Scenes.TryGetValue(scene, out build))
		{
			Console.WriteLine("no scene " + scene);
			return;
		}
		// The old scene is dropped before the builder runs, because every new GameObject appends
		// itself to GameObject.all. The name is set only after build, so any Awake run by
		// AddComponent during the build still sees the previous scene's name.
		GameObject.all.Clear();
		started.Clear();
		build();
		Application.loadedLevelName = scene;
		Console.WriteLine("loaded " + scene);
	}

	/// <summary>
	/// Builds each scene that can be loaded by name; any other name only prints "no scene". Both
	/// loading scenes consist of a single object holding one script.
	/// </summary>
	static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>
	{
		{ "Splash", Splash },
		{ "MainMenu", MainMenuScene },
		{ "LoadingScene", () => Add<LoadMap>("LoadMap") },
		{ "LoadGameplay", () => Add<LoadGameplay>("LoadGameplay") },
		{ "Gameplay", Gameplay },
	};

	/// <summary>Start before a script's first Update, then Update and LateUpdate, on active objects.</summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Application.quitting; i++)
		{
			// Each frame is 0.02 s, which gives 50 frames a second, scaled by timeScale. For
			// example, 100 frames at timeScale 1 move Time.time on by 2 s, and at timeScale 0 the
			// clock stands still.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			// Within a frame, every object gets Start before any object gets Update, and every
			// Update runs before any LateUpdate. The ToArray copies let scripts add or destroy
			// objects mid-pass, and the implicit bool skips destroyed ones. Because of
			// short-circuiting, started.Add is reached only for active objects, so the Start of an
			// inactive object waits until its first active frame.
			foreach (string message in new[] { "Start", "Update", "LateUpdate" })
				foreach (GameObject g in GameObject.all.ToArray())
					foreach (Component c in g.components.ToArray())
						if (g && g.activeSelf && (message != "Start" || started.Add(c)))
							GameObject.Invoke(c, message, null);
			// A scene that a script asked for during this frame loads at the end of the frame, and
			// any frames still left in count run in the new scene.
			if (Application.levelToLoad != null) Load(Application.levelToLoad);
		}
	}

	/// <summary>Carries out one typed command.</summary>
	public static void Run(string line)
	{
		// The words are split on spaces. A command missing a word it needs throws inside the try
		// block and is printed as an error.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// Find matches only active objects, so a button on a hidden panel reads as "no object".
		GameObject g = w.Length > 1 ? GameObject.Find(w[1]) : null;
		try
		{
			if (w[0] == "frames") Frames(int.Parse(w[1]));
			else if (w[0] == "touch") Touch(w);
			else if (w[0] == "screen") { Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); }
			else if (w[0] == "load") Application.LoadLevel(w[1]);
			else if (w[0] == "show") Show();
			else if (w[0] == "set") Set(g, w[1], w[2], w[3]);
			else if (w[0] != "click" && w[0] != "slide" && w[0] != "enter") Console.WriteLine("unknown command " + w[0]);
			else if (g == null) Console.WriteLine("no object " + (w.Length > 1 ? w[1] : "named"));
			else if (w[0] == "click") g.SendMessage("OnClick");
			else if (w[0] == "slide")
			{
				// The slider's value is set first, and then OnPress(false) is sent, as when a
				// finger lets go of the slider.
				g.GetComponent<UISlider>().value = Number(w[2]);
				g.SendMessage("OnPress", false);
			}
			else g.SendMessage("OnTriggerEnter", GameObject.all.Find(o => o.tag == "Truck").GetComponent<Collider>());
		}
		catch (Exception e)
		{
			// Reflection wraps a script's exception in a TargetInvocationException, so the base
			// exception is printed to show the script's own message.
			Console.WriteLine("error: " + e.GetBaseException().Message);
		}
		// A scene requested by a command, either "load" or a click handler that calls LoadLevel,
		// is built at once without waiting for a frame.
		if (Application.levelToLoad != null) Load(Application.levelToLoad);
	}

	/// <summary>
	/// Invariant culture makes "0.25" parse the same way under any locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Touch(string[] w)
	{
		// "touch" on its own lifts every finger. Otherwise one touch is set from a phase name
		// (case ignored), a position x y and a delta x y, for example "touch moved 400 300 0 -50".
		if (w.Length == 1)
		{
			Input.touches = new Touch[0];
			return;
		}
		Touch t = new Touch();
		t.phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[1], true);
		t.position = new Vector2(Number(w[2]), Number(w[3]));
		t.deltaPosition = new Vector2(Number(w[4]), Number(w[5]));
		Input.touches = new[] { t };
	}

	/// <summary>
	/// Sets a public field of a script on the named object, or a static one of the named script
	/// (such as Level's): what the game's own driving and gameplay code would set.
	/// </summary>
	static void Set(GameObject g, string name, string field, string value)
	{
		// When an active object matches the name, its components are tried in order and the first
		// with a public field of that name is set. For "set Main speed 100", Transform and CarMain
		// have no speed field, so the value goes to Truck. With no such object, one pass with a
		// null target looks the name up as a type in Level's assembly and sets a static field.
		foreach (object c in g != null ? g.components.ToArray() : new object[] { null })
		{
			Type type = c != null ? c.GetType() : typeof(Level).Assembly.GetType(name);
			FieldInfo f = type == null ? null : type.GetField(field);
			if (f != null)
			{
				// ChangeType turns the typed text into the field's type, such as "true" into a
				// bool or "9.5" into a float, independent of locale.
				f.SetValue(c, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
				return;
			}
		}
		Console.WriteLine("no field " + field + " on " + name);
	}

	static void Show()
	{
		foreach (GameObject g in GameObject.all)
		{
			if (!g.activeSelf) continue;
			string s = g.name;
			string at = g.transform.position + " turned " + g.transform.eulerAngles;
			// Objects at the origin with no rotation print just their name. This depends on the
			// stub's Vector3 format, which prints the origin as "(0, 0, 0)".
			if (at != "(0, 0, 0) turned (0, 0, 0)") s += " at " + at;
			foreach (Component c in g.components)
			{
				if (c is UILabel label) s += " text \"" + label.text.Replace("\n", "\\n") + "\"";
				if (c is UISprite sprite) s += " colour " + sprite.color;
				if (c is UIButton button) s += button.isEnabled ? " enabled" : " disabled";
				if (c is UISlider slider) s += " value " + slider.value;
				if (c is UITexture texture) s += texture.mainTexture == null ? " no texture" : " texture of " + ((Texture2D)texture.mainTexture).data.Length + " bytes";
				// Every public Material field of a script is printed with its colour, which shows
				// the Dashboard's arrow and beam materials.
				foreach (FieldInfo f in c.GetType().GetFields())
					if (f.FieldType == typeof(Material)) s += " " + f.Name + " " + ((Material)f.GetValue(c)).color;
			}
			Console.WriteLine(s);
		}
	}

	/// <summary>
	/// Creates a new object with the given name and one script. AddComponent runs Awake
	/// immediately, so any fields the builders set afterwards are not yet in place during Awake;
	/// they are there by the first frame's Start.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Yields the public bool fields of a script. The builders create one object per field, named
	/// after it, with only that flag set.
	/// </summary>
	static IEnumerable<FieldInfo> Flags(Type script)
	{
		foreach (FieldInfo f in script.GetFields())
			if (f.FieldType == typeof(bool)) yield return f;
	}

	static void Splash()
	{
		Add<LoadingScreen>("logo").logo = true;
		Add<LoadingScreen>("loading_text").loading_text = true;
		Add<LoadingScreen>("loading_circle").loading_circle = true;
	}

	static void MainMenuScene()
	{
		MainMenu menu = Add<MainMenu>("MainMenu");
		// Each public GameObject field of MainMenu gets an empty panel named after the field, and
		// only panelMainCenter starts active.
		foreach (FieldInfo f in typeof(MainMenu).GetFields())
		{
			if (f.FieldType != typeof(GameObject)) continue;
			GameObject panel = new GameObject(f.Name);
			panel.SetActive(f.Name == "panelMainCenter");
			f.SetValue(menu, panel);
		}
		menu.jobsDone = Add<UILabel>("jobsDone");
		menu.money = Add<UILabel>("money");
		menu.distance = Add<UILabel>("distance");
		menu.slider = Add<UISlider>("slider");
		menu.slider.gameObject.AddComponent<SliderSensitivity>().slider = menu.slider;

		Options opt = Add<Options>("Options");
		opt.steering = Add<UILabel>("steering");
		opt.metrics = Add<UILabel>("metrics");

		Cities_Buttons2 cb2 = Add<Cities_Buttons2>("cities");
		List<UIButton> cities = new List<UIButton>();
		// Builds one city button per bool flag of Cities_Buttons. Each is linked back to cb2, and
		// cb2.buttons collects all of them.
		foreach (FieldInfo f in Flags(typeof(Cities_Buttons)))
		{
			UIButton button = Add<UIButton>(f.Name);
			Cities_Buttons city = button.gameObject.AddComponent<Cities_Buttons>();
			city.cb2 = cb2;
			f.SetValue(city, true);
			cities.Add(button);
		}
		cb2.buttons = cities.ToArray();

		foreach (FieldInfo f in Flags(typeof(MainMenu_Buttons)))
		{
			MainMenu_Buttons button = Add<MainMenu_Buttons>(f.Name);
			button.mainMenu = menu;
			button.opt = opt;
			button.cb2 = cb2;
			f.SetValue(button, true);
		}

		// The menu camera gets an empty showroomTruck object as its target.
		Add<MainMenuCamera>("menuCamera").target = new GameObject("showroomTruck").transform;
		Add<RotatingCamera>("view");

		MainPanelAlignment alignment = Add<MainPanelAlignment>("panelAlignment");
		// Both side anchors start at ±1.2, the value that the 1024x600 screen keeps.
		alignment.LeftSide = new GameObject("LeftSide").transform;
		alignment.LeftSide.position = new Vector3(-1.2f, 0.5f, 0f);
		alignment.RightSide = new GameObject("RightSide").transform;
		alignment.RightSide.position = new Vector3(1.2f, 0.5f, 0f);

		FutureAd ad = Add<FutureAd>("futureAd");
		ad.texture_to_set = ad.gameObject.AddComponent<UITexture>();
	}

	static void Gameplay()
	{
		// Truck and DayNight sit on the same object as CarMain, so "set Main speed" and "set Main
		// timeInHours" reach them.
		CarMain car = Add<CarMain>("Main");
		car.Truck = car.gameObject.AddComponent<Truck>();
		car.dayNight = car.gameObject.AddComponent<DayNight>();

		Dashboard dashboard = Add<Dashboard>("Dashboard");
		dashboard.carMain = car;
		dashboard.speedText = Add<UILabel>("speedText");
		dashboard.timeText = Add<UILabel>("timeText");
		dashboard.low_beam = Add<UISprite>("low_beam");
		dashboard.high_beam = Add<UISprite>("high_beam");
		dashboard.leftBlink = Add<UISprite>("leftBlink");
		dashboard.rightBlink = Add<UISprite>("rightBlink");
		dashboard.lArrow = new Material();
		dashboard.rArrow = new Material();
		dashboard.lBeam = new Material();
		dashboard.hBeam = new Material();

		// Enter sends the collider of truckBody, which is tagged Truck. The map edge leads to map
		// 2 at entry point 1.
		GameObject body = new GameObject("truckBody");
		body.tag = "Truck";
		body.AddComponent<Collider>();
		LoadMaps edge = Add<LoadMaps>("mapEdge");
		edge.gameObject.AddComponent<Collider>();
		edge.nextmap = 2;
		edge.entrypoint = 1;

		Add<FlashingLights>("flashingLights").lights = new[] { new GameObject("light1"), new GameObject("light2") };
		Fader fader = Add<Fader>("fader");
		fader.sprite = fader.gameObject.AddComponent<UISprite>();
	}
}
