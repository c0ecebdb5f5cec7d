// The host: does Unity's part for the game's scripts. It builds each scene's objects with the names,
// components and field values that the scripts look up, starts the scene "Menu", steps frames at 60
// a second and reads the user's input as typed commands, one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Player has no fields of its own: scenes, input and time live in the static Engine, Input and
/// Time members. Start must therefore come before any Run, and calling Start again reloads Menu
/// with timeScale 1 and no axes held.
/// </summary>
public static class Player
{
	static void Main()
	{
		// Each line of standard input is one command, until the input ends; a blank or all-space
		// line does nothing.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		// Number parsing and the vectors' printed decimals then use a dot, whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// A paused state left by an earlier Start and its commands would otherwise freeze game
		// time, since Step multiplies each frame by timeScale.
		Time.timeScale = 1;
		Input.axes.Clear();
		// The loader must be set before Load, which calls it to build each scene's objects.
		Engine.loader = Build;
		Engine.Load("Menu");
	}

	public static void Run(string line)
	{
		// Splitting only on spaces lets words be separated by several spaces, but a tab stays
		// inside a word.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (w.Length > 0)
				Do(w);
		}
		catch (ArgumentException e)
		{
			// This prints the host's own reports (no such object or scene, off the screen) and any
			// other ArgumentException, such as Enum.Parse's message for an unknown key name.
			Console.WriteLine(e.Message);
		}
		catch (Exception)
		{
			// Any other failure, such as a missing word (index out of range) or a word that is not
			// a number, gives this reply.
			Console.WriteLine("Wrong command: " + line);
		}
	}

	static void Do(string[] w)
	{
		switch (w[0])
		{
		case "click":
			// A click is a press held for zero seconds, which Press still stretches to one frame
			// down and one frame up.
			Press(Centre(w[1]), 0);
			break;
		case "hold":
			// With four or more words, the first two are x and y in screen pixels; otherwise the
			// second word names an object whose texture centre is pressed. The last word is always
			// the seconds: "hold 100 200 1.5" and "hold Forward 1.5" both hold for 90 frames.
			Press(w.Length > 3 ? new Vector2(Num(w[1]), Num(w[2])) : Centre(w[1]), Num(w[w.Length - 1]));
			break;
		case "touch":
			// The touch exists, in its Began phase, for exactly one frame.
			Input.touches = new[] { new Touch { position = OnScreen(Centre(w[1])), phase = TouchPhase.Began } };
			Frame();
			Input.touches = new Touch[0];
			break;
		case "key":
			// The key counts as just pressed for a single frame and is then cleared.
			Input.keysDown.Add(Enum.Parse<KeyCode>(w[1]));
			Frame();
			Input.keysDown.Clear();
			break;
		case "axis":
			if (w[1] != "Horizontal" && w[1] != "Vertical")
				throw new FormatException();
			// Unlike the other inputs, an axis value stays set until changed, and no frame runs.
			Input.axes[w[1]] = Num(w[2]);
			break;
		case "wait":
			// Seconds become whole frames at 60 a second, rounded: "wait 0.5" runs 30 frames,
			// "wait 0.01" runs 1 (0.6 rounds up) and "wait 0.005" runs none.
			for (int i = 0; i < Math.Round(Num(w[1]) * 60); i++)
				Frame();
			break;
		case "trigger":
			GameObject piece = Piece(w[1]);
			// A collider is added to a piece that lacks one, so the handler always gets a
			// Collider. A piece whose collider a script has disabled gets no message. These ball
			// commands call handlers between frames and run no frame themselves.
			Collider collider = piece.GetComponent<Collider>() ?? piece.AddComponent<Collider>();
			if (collider.enabled)
				Named("Ball").SendMessage("OnTriggerEnter", collider);
			break;
		case "collide":
			// A new Collision naming the piece is made for each message.
			Named("Ball").SendMessage("OnCollisionEnter", new Collision { gameObject = Piece(w[1]) });
			break;
		case "leave":
			Named("Ball").SendMessage("OnCollisionExit", new Collision { gameObject = Piece(w[1]) });
			break;
		case "load":
			// Only the four fixed scene names and Level1 to Level10 are accepted (see Level).
			if (w[1] != "Menu" && w[1] != "Loading" && w[1] != "Levelcomplete" && w[1] != "Gamewin" && !Level(w[1]))
				throw new ArgumentException("No scene named " + w[1]);
			// Two frames follow, so a scene switch that Step makes at the end of the first frame
			// gets a whole frame, with Start and Update, before the next command.
			Application.LoadLevel(w[1]);
			Frame();
			Frame();
			break;
		case "show":
			// Named also finds an inactive object, so hidden panels can be shown too.
			Show(Named(w[1]));
			break;
		case "prefs":
			// The pairs print in the order the saved dictionary enumerates them.
			foreach (var saved in PlayerPrefs.saved)
				Console.WriteLine(saved.Key + " = " + saved.Value);
			break;
		default:
			// Run reports a FormatException as a wrong command.
			throw new FormatException();
		}
	}

	/// <summary>
	/// Each frame is 1/60 s. Step scales it by Time.timeScale, so game time stands still while
	/// timeScale is 0.
	/// </summary>
	static void Frame() { Engine.Step(1f / 60); }
	static float Num(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
	/// <summary>
	/// "Level07" also passes, since int.TryParse gives 7, while "Level", "Level0" and "Level11"
	/// fail.
	/// </summary>
	static bool Level(string scene) { int n; return scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out n) && n >= 1 && n <= 10; }

	static Vector2 OnScreen(Vector2 at)
	{
		// The bounds are half-open: a point exactly at Screen.width or Screen.height is refused.
		if (at.x < 0 || at.y < 0 || at.x >= Screen.width || at.y >= Screen.height)
			throw new ArgumentException("Off the screen: " + at);
		return at;
	}

	// The mouse goes down at the point, is held there that long, and goes up.
	static void Press(Vector2 at, float seconds)
	{
		Input.mousePosition = OnScreen(at);
		// mouseDown is true only during the first frame, while mouseHeld stays true through every
		// frame of the hold.
		Input.mouseHeld = Input.mouseDown = true;
		// At least one frame runs held (1.5 s gives 90, 0 gives 1). One more frame then runs with
		// the button up, so scripts can see the release.
		for (int i = 0; i < Math.Max(1, Math.Round(seconds * 60)); i++)
		{
			Frame();
			Input.mouseDown = false;
		}
		Input.mouseHeld = false;
		Frame();
	}

	static GameObject Named(string name)
	{
		// An active object is preferred. If none is active, the engine's whole list is searched,
		// so inactive objects are still found.
		GameObject o = GameObject.Find(name) ?? Engine.objects.Find(x => x.name == name);
		if (o == null)
			throw new ArgumentException("No object named " + name);
		return o;
	}

	// A track piece by its tag, where an arrow button has the same name.
	static GameObject Piece(string name) { return GameObject.FindWithTag(name) ?? Named(name); }

	static Vector2 Centre(string name)
	{
		// An object without a GUITexture throws a NullReferenceException, which Run reports as a
		// wrong command.
		Rect r = Named(name).guiTexture.GetScreenRect();
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>
	/// Unset references print as "none".
	/// </summary>
	static string Name(UnityEngine.Object o) { return o == null ? "none" : o.name; }

	static void Show(GameObject o)
	{
		Transform t = o.transform;
		string s = o.name + ": active " + o.activeInHierarchy + ", position " + t.position + ", scale " + t.localScale + ", parent " + Name(t.parent);
		if (o.guiTexture != null)
			s += ", rect " + o.guiTexture.GetScreenRect() + ", texture " + Name(o.guiTexture.texture) + ", alpha " + o.guiTexture.color.a;
		if (o.guiText != null)
			s += ", text " + o.guiText.text + ", font size " + o.guiText.fontSize + ", font " + Name(o.guiText.font);
		if (o.renderer != null)
		{
			foreach (Material m in o.renderer.materials)
				s += ", material texture " + Name(m.mainTexture) + " offset " + m.mainTextureOffset;
			s += ", visible " + o.renderer.enabled;
		}
		if (o.rigidbody != null)
			s += ", force " + o.rigidbody.force + ", kinematic " + o.rigidbody.isKinematic;
		if (o.audio != null)
			s += ", mute " + o.audio.mute;
		Console.WriteLine(s);
	}

	/// <summary>
	/// This is called while Engine.Load defers Awake, so each script's Awake runs only after every
	/// object built here exists. Gamewin passes the load check but builds no objects.
	/// </summary>
	static void Build(string scene)
	{
		Console.WriteLine("Scene " + scene);
		if (scene == "Menu")
			MenuScene();
		if (scene == "Loading")
			new GameObject("Loading").AddComponent<Loading>();
		if (Level(scene))
			LevelScene();
		if (scene == "Levelcomplete")
			CompleteScene();
	}

	static GameObject Gui(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.parent = parent;
		// The position is in viewport fractions and the inset in pixels. The parent is set after
		// the position, so later moves of the parent shift the button by the same amount.
		o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
		return o;
	}

	// Each button is "name place width height": the place is its y, or its x in a group that moves in
	// y. The group starts off-screen at start, on the axis that its tweens move.
	static Transform Group(string name, float start, string buttons, bool vertical = false)
	{
		// The group's own transform stays at the origin; only its buttons are placed off-screen.
		Transform group = new GameObject(name).transform;
		foreach (string button in buttons.Split(','))
		{
			string[] p = button.Trim().Split(' ');
			// For the default horizontal group, "Play .62 160 70" with start 1.5 becomes position
			// (1.5, .62, 0), beyond the right edge of the 0 to 1 viewport. The -1.5 groups sit
			// beyond the left edge.
			Gui(p[0], group, vertical ? Num(p[1]) : start, vertical ? start : Num(p[1]), Num(p[2]), Num(p[3]));
		}
		return group;
	}

	// Ten buttons in rows of one, two, three and four, as the level and ball panels' tweens place them.
	static string Rows(string prefix)
	{
		string rows = "";
		for (int i = 1; i <= 10; i++)
			rows += ", " + prefix + i + " " + (i == 1 ? ".66" : i <= 3 ? ".54" : i <= 6 ? ".42" : ".3") + " 60 60";
		return rows;
	}

	static void MenuScene()
	{
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		Menu menu = camera.AddComponent<Menu>();
		menu.menugroup = Group("Menugroup", 1.5f, "Title .82 400 90, Play .62 160 70, Settings .5 160 70, Moregames .38 160 70, Achievements .08 100 100, Coins .5 150 70, Leaderboard .08 100 100, Store .26 160 70");
		menu.settingsgroup = Group("Settingsgroup", -1.5f, "Facebook .5 200 80, Sethome .85 80 80, Settingstitle .85 300 80, DALDALOR .1 400 60, Setmoregames .25 200 70, Sound .5 160 80, Setbg .05 1000 600");
		menu.Storegroup = Group("Storegroup", -1.5f, "Storehome .85 80 80, Storetitle .85 300 80, Storemoregames .2 200 70, Storebg .05 1000 600, Storenoads .45 180 120, Storelevels .45 180 120");
		menu.Levelgroup = Group("Levelgroup", 1.5f, "Levelbg .05 1000 600, Levelhome .85 80 80, Leveltitle .85 300 80" + Rows("no") + ", Levelmoregames .12 200 70");
		menu.Ballupgradegroup = Group("Ballupgradegroup", -1.5f, "Ballbg .05 1000 600, Ballhome .85 80 80, Balltitle .85 300 80" + Rows("Ball") + ", Selectplay .12 200 70, Ballmoregames .12 200 70");
		Gui("menupreview", null, 0, 0, 1280, 720);
		new GameObject("Point1").transform.position = new Vector3(0, 1, -10);
		new GameObject("Point2").transform.position = new Vector3(0, 1, -5);
		menu.Ball = new GameObject("Ball").transform;
		menu.Ball.gameObject.AddComponent<Renderer>();
		new GameObject("GSConfig").AddComponent<GSConfig>();
		new GameObject("WebViewTest").AddComponent<WebViewTest>();
	}

	static void LevelScene()
	{
		GameObject ball = new GameObject("Ball");
		ball.transform.position = new Vector3(0, 1, 0);
		// Ballmove is added before the camera and pieces exist. Its Awake still waits until the
		// whole scene is built, so lookups made there can find them.
		Ballmove move = ball.AddComponent<Ballmove>();
		move.Coinsound = new AudioClip { name = "Coinsound" };
		move.electricsound = new AudioClip { name = "Electricsound" };
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Renderer>();
		ball.AddComponent<AudioSource>();
		ball.AddComponent<Collider>();
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<camfollow>();
		// The fail panel is vertical: its buttons take x from their place and all start at y 1.5,
		// above the screen.
		Group("Levelfail", 1.5f, "Levelfailtext .3 500 90, Levelfailhome .3 120 120, Levelfailbg .2 800 500, Levelfailretry .45 120 120, Levlfailmoregames .35 200 70", true).gameObject.AddComponent<Levelfail>();
		// This full-screen texture starts fully transparent (alpha 0).
		Gui("Screen", null, 0, 0, 1280, 720).guiTexture.color = new Color(0, 0, 0, 0);
		foreach (string name in new[] { "Particles", "Crashparticle", "Coinparticle" })
			new GameObject(name);
		Transform controllers = new GameObject("Controllers").transform;
		controllers.position = new Vector3(0, 0, 1);
		// The arrow buttons are Controllers' children, so moving Controllers carries them all
		// along.
		Gui("Forward", controllers, .07f, .25f, 80, 80);
		Gui("Backward", controllers, .07f, .03f, 80, 80);
		Gui("Left", controllers, 0, .14f, 80, 80);
		Gui("Right", controllers, .14f, .14f, 80, 80);
		Gui("Pause", controllers, .02f, .88f, 80, 80);
		Gui("Jump", null, .22f, .15f, 100, 100);
		GameObject target = new GameObject("Leveltarget");
		target.AddComponent<AudioSource>();
		target.AddComponent<leveltarget>();
		// At rest its centre, (915, 96), lies in Ballmove's dead band.
		Gui("Joystick", null, .6758f, .0639f, 100, 100).AddComponent<UMJDemo_Joystick>();
		GameObject panel = new GameObject("Arrowpanel");
		panel.AddComponent<Renderer>().materials = new[] { new Material(), new Material { mainTextureOffset = new Vector2(.5f, 0) } };
		ArrowPanelAnimation arrows = panel.AddComponent<ArrowPanelAnimation>();
		arrows.front = true;
		arrows.indexValue = 1;
		new GameObject("WebViewTest").AddComponent<WebViewTest>();
		float z = 0;
		foreach (string tag in "Floor Bridge Fallbox Crash Laser Savepoint Source Destination Scalesmall Scalebig Right Left Straight Reverse Finish".Split(' '))
		{
			GameObject piece = new GameObject(tag);
			piece.tag = tag;
			// Each of the 15 pieces carries its own name as its tag. They are spaced 10 apart
			// along z, from 10 for Floor to 150 for Finish.
			piece.transform.position = new Vector3(0, 0, z += 10);
			if (tag == "Bridge" || tag == "Fallbox")
				piece.AddComponent<Rigidbody>().isKinematic = true;
		}
		GameObject platform = new GameObject("Parent");
		platform.tag = "Parent";
		// The object named and tagged Parent becomes a child of Platform.
		platform.transform.parent = new GameObject("Platform").transform;
		for (int i = 1; i <= 3; i++)
		{
			GameObject coin = new GameObject("box");
			// This makes three coins named box, at z 5, 10 and 15.
			coin.transform.position = new Vector3(0, 1, 5 * i);
			coin.AddComponent<Renderer>();
		}
	}

	static void CompleteScene()
	{
		Levelcomplete complete = new GameObject("Levelcomplete").AddComponent<Levelcomplete>();
		complete.font = new Font { name = "Font" };
		// Levelcomplete's Group starts beyond the left edge, at x -1.5.
		complete.Group = Group("Group", -1.5f, "Collectecoins .4 200 50, Complete .8 400 80, Home .85 80 80, Moregames .12 200 70, fbshare .12 200 70, Levelbg .05 1000 600, Levelscore .6 200 50, Totalcoins .5 200 50, Next .12 200 70");
		float y = .7f;
		foreach (string name in new[] { "Score", "Total", "Collected" })
		{
			GameObject text = new GameObject(name);
			// y is lowered before each use, so Score, Total and Collected sit at y .6, .5 and .4.
			text.transform.position = new Vector3(-1.5f, y -= .1f, 0);
			text.AddComponent<GUIText>();
		}
		Gui("menupreview", null, 0, 0, 1280, 720);
		new GameObject("WebViewTest").AddComponent<WebViewTest>();
	}
}
