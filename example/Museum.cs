// The host's part, which Unity plays for the museum: it lays each scene out with the museum's scripts
// wired as a scene wires them, feeds them typed mouse and key input, runs frames on the engine stand-in in
// stubs/UnityEngine and prints what changed. It adds no behaviour of its own.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Museum
{
	/// <summary>
	/// Names that State checks for, in this order; Find skips inactive objects, so each name is
	/// listed under showing only while its object is active in the hierarchy.
	/// </summary>
	static readonly string[] shown = { "quitmenu", "menu", "statue_panel", "statue_metadata", "metallic_2_panel", "metallic_2_metadata" };

	public static void Main ()
	{
		// Open ends with the frame in which the main menu is laid out; the next frame wakes those
		// scripts and picks the rendering camera, so the first State already names a camera.
		Open (0);
		Engine.Frame ();
		Console.WriteLine (State ());
		// Runs until a script calls Application.Quit or the input ends; a command that worked
		// prints the new State, and one that failed prints why instead.
		for (string line; !Engine.quitRequested && (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Run (line) ?? State ());
	}

	// loads a scene as Unity does at the end of a frame; its scripts wake in the next frame
	public static void Open (int buildIndex)
	{
		// Set on every call because Engine.Reset clears sceneLoaded; build index 0 gets the main
		// menu, and 1 to 3 all get the same room layout.
		SceneManager.scenesInBuild = new[] { "MainMenu", "Room1", "Room2", "Room3" };
		SceneManager.sceneLoaded = scene => { if (scene.buildIndex == 0) LayMainMenu (); else LayRoom (); };
		// LoadScene only queues the scene. This frame's end destroys each object not kept by
		// DontDestroyOnLoad and lays the new scene out. An index outside 0 to 3 only logs and
		// leaves the scene as it was.
		SceneManager.LoadScene (buildIndex);
		Engine.Frame ();
	}

	// runs one typed command; says what it could not use, else null
	public static string Run (string line)
	{
		// Repeated spaces are dropped; an empty line leaves no words, and word[0] then throws
		// IndexOutOfRangeException, which the catch below turns into a message.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			GameObject target = word[0] == "click" || word[0] == "button" ? GameObject.Find (word[1]) : null;
			switch (word[0]) {
			case "click":
				if (target == null)
					return "no object " + word[1];
				// A click costs two frames: the pointer goes onto the object's centre as the
				// camera that rendered last sees it, the press frame sends OnMouseDown to the
				// scripts of the nearest box the ray meets, and the shared frame at the end sees
				// the release.
				Input.mousePosition = Camera.current.WorldToScreenPoint (target.transform.position);
				Input.SetMouseButton (0, true);
				Engine.Frame ();
				Input.SetMouseButton (0, false);
				break;
			case "mouse":
				Input.mousePosition = new Vector3 (Number (word[1]), Number (word[2]), 0);
				break;
			case "down":
			case "up":
				Input.SetMouseButton (int.Parse (word[1]), word[0] == "down");
				break;
			case "key":
			case "keyup":
				// Only the KeyCode names Q and LeftControl parse, and any other name throws
				// ArgumentException; a key stays held until keyup.
				Input.SetKey (Enum.Parse<KeyCode> (word[1]), word[0] == "key");
				break;
			case "axis":
				// The axis name is every word between the first and the last, so "axis Mouse
				// ScrollWheel 1" sets "Mouse ScrollWheel" to 1; the value stays until it is set
				// again.
				Input.SetAxis (string.Join (" ", word[1..^1]), Number (word[^1]));
				break;
			case "wait":
				// Runs n - 1 frames here plus the shared one at the end: "wait 5" gives five
				// frames, and "wait 0" or "wait 1" gives one.
				for (int frames = int.Parse (word[1]); frames > 1; frames--)
					Engine.Frame ();
				break;
			case "button":
				// a UI button's onClick: the public LoadLevel() of the script on that object
				MonoBehaviour script = target == null ? null : target.GetComponent<MonoBehaviour> ();
				// Looks for a public LoadLevel on the first MonoBehaviour of the object. The frame
				// after the call carries out any scene load it queued, and the shared frame then
				// wakes the new scene's scripts.
				var load = script == null ? null : script.GetType ().GetMethod ("LoadLevel");
				if (load == null)
					return "no button " + word[1];
				load.Invoke (script, null);
				Engine.Frame ();
				break;
			default:
				return "unknown command " + word[0];
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			return "cannot use: " + line;
		}
		// Every command that is used ends with one frame, so even mouse or up advances time by
		// 0.02 seconds.
		Engine.Frame ();
		return null;
	}

	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	// the active scene, the camera that renders, the player, each CHO and the panels and menus showing
	public static string State ()
	{
		string state = SceneManager.GetActiveScene ().name + " | camera: " + (Camera.current == null ? "none" : Camera.current.name);
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null)
			state += " | player " + player.transform.position;
		foreach (GameObject cho in GameObject.FindGameObjectsWithTag ("CHO"))
			state += " | " + cho.name + " " + cho.transform.position + (cho.transform.rotation == Quaternion.identity ? "" : " turned " + cho.transform.rotation.eulerAngles);
		return state + " | showing: " + string.Join (" ", shown.Where (name => GameObject.Find (name) != null));
	}

	/// <summary>
	/// x, y and z are world coordinates even for a child, because the position is set before
	/// parenting and the parent setter keeps the world position.
	/// </summary>
	public static GameObject Make (string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
	{
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.transform.position = new Vector3 (x, y, z);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	// an object that rays meet: a box collider of the given size
	public static GameObject Solid (string name, float x, float y, float z, float size, GameObject parent = null, string tag = "Untagged")
	{
		GameObject solid = Make (name, x, y, z, parent, tag);
		solid.AddComponent<BoxCollider> ().size = new Vector3 (size, size, size);
		return solid;
	}

	static void LayMainMenu ()
	{
		Make ("Main Camera", 0, 1, -10).AddComponent<Camera> ();
		// The three scene loaders get no collider, so no ray meets them and only the button
		// command reaches them.
		Make ("room1", 0, 0, 0).AddComponent<load_room1> ();
		Make ("room2", 0, 0, 0).AddComponent<load_room2> ();
		Make ("room3", 0, 0, 0).AddComponent<load_room3> ();
		Solid ("quit", 0, 0.5f, -8, 0.3f).AddComponent<enableQuitMenu> ();
		// The quit menu has no collider of its own; yes and no are its children, so hiding
		// quitmenu hides both from rays and from Find.
		GameObject quitmenu = Make ("quitmenu", 0, 1, -9, null, "quitmenu");
		Solid ("yes", -0.2f, 1, -9, 0.1f, quitmenu).AddComponent<quitgame> ();
		Solid ("no", 0.2f, 1, -9, 0.1f, quitmenu).AddComponent<disablequitmenu> ();
		Make ("quitmenu_start", 0, 0, 0).AddComponent<disablequitmenustart> ();
	}

	// one layout for the three rooms: the visitor's room ahead (+z), the viewer's corner behind (-z)
	static void LayRoom ()
	{
		GameObject player = Make ("Player", 0, 1, -2, null, "Player");
		player.AddComponent<Rigidbody> ();
		GameObject maincamObj = Make ("Main Camera", 0, 1.6f, -2, player);
		Camera maincam = maincamObj.AddComponent<Camera> ();
		// Both cameras start enabled, and the engine renders with the enabled camera made last,
		// which is the viewer camera, unless a script turns it off.
		GameObject viewercamObj = Make ("Viewer Camera", 0, 1, -50);
		Camera viewercam = viewercamObj.AddComponent<Camera> ();
		cam_zoom1 zoom = viewercamObj.AddComponent<cam_zoom1> ();
		zoom.viewercam = viewercam;
		zoom.minFOV = 5;
		zoom.maxFOV = 60;

		GameObject steps = Make ("steps", 0, 0, 0);
		// The same array goes to each step and to fps_char_rotation; step1, at the origin, is the
		// step that player_pos_start receives.
		GameObject[] stepsArray = { Solid ("step1", 0, 0, 0, 1, steps), Solid ("step2", 0, 0, 3.5f, 1, steps), Solid ("step3", -1.5f, 0, 3.5f, 1, steps) };
		foreach (GameObject step in stepsArray)
			step.AddComponent<step_clicked> ().maincam = maincam;
		fps_char_rotation look = player.AddComponent<fps_char_rotation> ();
		look.maincam = maincam;
		look.stepsArray = stepsArray;
		player.AddComponent<player_pos_start> ().stepstart = stepsArray[0];

		// object_container sits 2 ahead of the viewer camera at z -50, which faces +z with no
		// rotation; its origin object marks the same spot.
		Transform container = Make ("object_container", 0, 1, -48).transform;
		Make ("object_container_origin", 0, 1, -48);
		GameObject door = Solid ("door", 0, 1, 9, 1, null, "Door");
		door.GetComponent<BoxCollider> ().size = new Vector3 (2, 2, 0.2f);
		Manage_doors doors = door.AddComponent<Manage_doors> ();
		doors.maincam = maincam;
		doors.viewercam = viewercam;

		// the Ctrl+Q menu rides in front of the main camera
		managemenu menus = Make ("menu_manager", 0, 0, 0).AddComponent<managemenu> ();
		// The menu is a child of the main camera and is placed 1 ahead of it, so it moves with the
		// player; its buttons line up 0.2 apart at height 1.9.
		GameObject menu = Make ("menu", 0, 1.6f, -1, maincamObj, "menu");
		Solid ("menu_close", -0.6f, 1.9f, -1, 0.1f, menu).AddComponent<disable_menu> ().targetscript = menus;
		Solid ("next", -0.4f, 1.9f, -1, 0.1f, menu).AddComponent<load_next_scene> ();
		Solid ("previous", -0.2f, 1.9f, -1, 0.1f, menu).AddComponent<load_previous_scene> ();
		Solid ("mainmenu", 0, 1.9f, -1, 0.1f, menu).AddComponent<load_MainMenu> ();
		Solid ("room1", 0.2f, 1.9f, -1, 0.1f, menu).AddComponent<load_room1> ();
		Solid ("room2", 0.4f, 1.9f, -1, 0.1f, menu).AddComponent<load_room2> ();
		Solid ("room3", 0.6f, 1.9f, -1, 0.1f, menu).AddComponent<load_room3> ();

		// Each CHO's objects carry its name as a prefix, because Find returns the first active
		// object with a given name.
		foreach (var (name, x) in new[] { ("statue", -1.5f), ("metallic_2", 1.5f) }) {
			GameObject cho = Solid (name, x, 1, 6, 0.5f, null, "CHO");
			viewer view = cho.AddComponent<viewer> ();
			view.object_container = container;
			view.origin = Make (name + "_origin", x, 1, 6).transform;

			// its panel and metadata sit in front of the viewer camera
			GameObject panel = Make (name + "_panel", 0, 1, -49);
			GameObject canvas = Make (name + "_metadata_canvas", 0, 1, -49, panel);
			Object_clicked_room1 open = cho.AddComponent<Object_clicked_room1> ();
			open.myObject = cho;
			open.myPanel = panel;
			open.viewercam = viewercam;
			open.maincam = maincam;
			open.viewercamObj = viewercamObj;
			open.maincamObj = maincamObj;
			open.targetscript1 = view;
			open.player = player;
			open.steps = steps;
			open.MyCanvas_metadata = canvas;
			rotate_object turn = cho.AddComponent<rotate_object> ();
			turn.viewercam = viewercam;
			turn.player = player;
			turn.object_container = container;
			drag_object drag = cho.AddComponent<drag_object> ();
			drag.viewercam = viewercam;
			drag.object_container = container;
			Solid (name + "_return", 0.2f, 1.15f, -49, 0.05f, panel).AddComponent<Return_room1_simple> ().targetscript1 = open;

			GameObject viewBtn = Solid (name + "_view_metadata", -0.2f, 1.15f, -49, 0.05f, canvas);
			GameObject closeBtn = Solid (name + "_close_metadata", -0.2f, 0.85f, -49, 0.05f, canvas);
			GameObject metadata = Make (name + "_metadata", 0.2f, 0.85f, -49, canvas);
			View_metadata viewMetadata = viewBtn.AddComponent<View_metadata> ();
			viewMetadata.myMetadata_container = metadata;
			viewMetadata.MyPoint1 = Make (name + "_point1", -0.05f, 1.05f, -48.3f, canvas);
			viewMetadata.MyPoint2 = Make (name + "_point2", 0.05f, 0.95f, -48.3f, canvas);
			viewMetadata.CloseBtn = closeBtn;
			viewMetadata.ViewMetadataBtn = viewBtn;
			Close_metadata closeMetadata = closeBtn.AddComponent<Close_metadata> ();
			closeMetadata.myMetadata_container = metadata;
			closeMetadata.CloseBtn = closeBtn;
			closeMetadata.ViewMetadataBtn = viewBtn;
		}
	}
}
