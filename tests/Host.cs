using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// the engine's state is static: tests run one at a time, each from an empty scene
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// what the tests share: the example's typed commands, and the few objects a scene would hold
public abstract class Host
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from an empty engine
	/// </summary>
	protected Host () { Engine.Reset (); }

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Assert.Null (Museum.Run (line));
	}

	protected static GameObject Find (string name) { return GameObject.Find (name); }

	protected static int Scene () { return SceneManager.GetActiveScene ().buildIndex; }

	// the pointer onto an object, as the camera that renders sees it
	protected static void Point (string name) { Input.mousePosition = Camera.current.WorldToScreenPoint (Find (name).transform.position); }

	// a room without objects: the player with its camera, the viewer camera (off), the steps and object_container
	protected static void Hall ()
	{
		GameObject player = Museum.Make ("Player", 0, 1, 0, null, "Player");
		player.AddComponent<fps_char_rotation> ();
		Museum.Make ("Main Camera", 0, 1.6f, 0, player).AddComponent<Camera> ();
		// two behind object_container at z -48, the same distance Button puts objects ahead of a
		// camera
		Museum.Make ("Viewer Camera", 0, 1, -50).AddComponent<Camera> ().enabled = false;
		Museum.Make ("steps", 0, 0, 0);
		Museum.Make ("object_container", 0, 1, -48);
		Museum.Make ("object_container_origin", 0, 1, -48);
	}

	// sets a script's room fields, by their names, to the room's cameras, player, steps and object_container
	protected static T InRoom<T> (T script)
	{
		foreach (var field in typeof (T).GetFields ()) {
			string name = field.Name;
			// viewercam2 finds "Viewer Camera" and step1 finds "steps"; any other field looks for
			// an object of its own name
			name = name.StartsWith ("maincam") ? "Main Camera" : name.StartsWith ("viewercam") ? "Viewer Camera" : name == "player" ? "Player" : name.StartsWith ("step") ? "steps" : name;
			GameObject found = Find (name);
			// a field whose object is missing keeps its value; a Component field takes the
			// object's first component of that type
			if (found != null && field.FieldType == typeof (GameObject))
				field.SetValue (script, found);
			else if (found != null && typeof (Component).IsAssignableFrom (field.FieldType))
				field.SetValue (script, found.GetComponent (field.FieldType));
		}
		return script;
	}

	// adds a script whose GameObject fields each get an object of their own, named after the field
	protected static T Wired<T> (GameObject holder) where T : MonoBehaviour, new ()
	{
		T script = holder.AddComponent<T> ();
		foreach (var field in typeof (T).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, Museum.Make (holder.name + "." + field.Name, 0, 0, 0));
		return script;
	}

	// a clickable object 2 ahead of a camera at 0, 1.6, 0
	protected static T Button<T> (string name, float x) where T : MonoBehaviour, new ()
	{
		return Wired<T> (Museum.Solid (name, x, 1.6f, 2, 0.2f));
	}

	// the viewer that moves an object into object_container and back to its origin
	protected static viewer Viewer (GameObject shown)
	{
		viewer view = shown.AddComponent<viewer> ();
		view.object_container = Find ("object_container").transform;
		// the origin is made at the object's current spot, so turning the viewer off puts it back
		// there
		view.origin = Museum.Make (shown.name + "_origin", shown.transform.position.x, shown.transform.position.y, shown.transform.position.z).transform;
		return view;
	}
}
