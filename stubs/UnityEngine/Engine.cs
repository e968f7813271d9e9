// A plain stand-in for the Unity engine: the frame loop, time, input, scenes and the console, as Unity
// runs them for the museum's scripts. Engine is the host's side: it resets the world and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static int frameCount;
		public static bool quitRequested;

		internal static IEnumerable<GameObject> Active () { return objects.Where (o => o.activeInHierarchy).ToList (); }

		public static void Reset ()
		{
			objects.Clear ();
			kept.Clear ();
			frameCount = 0;
			quitRequested = false;
			Camera.current = null;
			Input.Reset ();
			SceneManager.Reset ();
		}

		// one frame as Unity runs it: Awake and Main, Start, FixedUpdate, OnMouseDown as the camera that
		// rendered last sees it, Update, render, scene load
		public static void Frame ()
		{
			foreach (MonoBehaviour script in Scripts ())
				if (!script.awoken && script.gameObject.activeInHierarchy) {
					script.awoken = true;
					Send (script, "Awake");
					Send (script, "Main");
				}
			foreach (MonoBehaviour script in Scripts ())
				if (script.awoken && !script.started && Live (script)) {
					script.started = true;
					Send (script, "Start");
				}
			foreach (MonoBehaviour script in Scripts ())
				if (script.started && Live (script))
					Send (script, "FixedUpdate");
			RaycastHit hit;
			if (Input.GetMouseButtonDown (0) && Camera.current != null && Physics.Raycast (Camera.current.ScreenPointToRay (Input.mousePosition), out hit))
				foreach (MonoBehaviour script in hit.transform.gameObject.components.OfType<MonoBehaviour> ().ToList ())
					Send (script, "OnMouseDown");
			foreach (MonoBehaviour script in Scripts ())
				if (script.started && Live (script))
					Send (script, "Update");
			Camera.current = Rendering ();
			Input.EndFrame ();
			frameCount++;
			SceneManager.EndFrame ();
		}

		// the enabled camera of an active object, the last made where there are several
		static Camera Rendering ()
		{
			return Active ().Select (o => o.GetComponent<Camera> ()).LastOrDefault (c => c != null && c.enabled);
		}

		static List<MonoBehaviour> Scripts () { return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList (); }

		static bool Live (MonoBehaviour script) { return script.enabled && script.gameObject.activeInHierarchy; }

		// messages are found by name, private or public
		static void Send (MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// everything but what DontDestroyOnLoad kept, with its children
		internal static void DestroyScene ()
		{
			objects.RemoveAll (o => !Kept (o.transform));
			Camera.current = null;
		}

		static bool Kept (Transform t) { return kept.Contains (t.gameObject) || (t.parent != null && Kept (t.parent)); }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frameCount * deltaTime; } }
	}

	public enum KeyCode
	{
		Q,
		LeftControl
	}

	public enum CursorMode
	{
		Auto
	}

	public static class Input
	{
		static readonly bool[] buttons = new bool[3], lastButtons = new bool[3];
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static Vector3 mousePosition { get; set; }

		public static bool GetMouseButton (int button) { return buttons[button]; }
		public static bool GetMouseButtonDown (int button) { return buttons[button] && !lastButtons[button]; }
		public static bool GetMouseButtonUp (int button) { return !buttons[button] && lastButtons[button]; }
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		public static float GetAxis (string axisName) { return axes.TryGetValue (axisName, out float value) ? value : 0; }

		// the host's side: what the mouse and the keyboard are doing now
		public static void SetMouseButton (int button, bool held) { buttons[button] = held; }
		public static void SetKey (KeyCode key, bool held) { if (held) keys.Add (key); else keys.Remove (key); }
		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame () { Array.Copy (buttons, lastButtons, 3); }

		internal static void Reset ()
		{
			Array.Clear (buttons);
			Array.Clear (lastButtons);
			keys.Clear ();
			axes.Clear ();
			mousePosition = new Vector3 ();
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Application
	{
		public static void Quit () { Engine.quitRequested = true; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		// the host's side: the scene names in build order, and who lays a scene out once it is loaded
		public static string[] scenesInBuild = new string[0];
		public static Action<Scene> sceneLoaded;
		static Scene active;
		static Scene? loading;

		public static Scene GetActiveScene () { return active; }

		public static void LoadScene (int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= scenesInBuild.Length)
				Debug.Log ("Scene with build index " + sceneBuildIndex + " couldn't be loaded");
			else
				loading = new Scene { buildIndex = sceneBuildIndex, name = scenesInBuild[sceneBuildIndex] };
		}

		public static void LoadScene (string sceneName) { LoadScene (Array.IndexOf (scenesInBuild, sceneName)); }

		// as in Unity, a load happens at the end of the frame
		internal static void EndFrame ()
		{
			if (loading == null)
				return;
			Engine.DestroyScene ();
			active = loading.Value;
			loading = null;
			sceneLoaded?.Invoke (active);
		}

		internal static void Reset ()
		{
			active = new Scene ();
			loading = null;
			sceneLoaded = null;
		}
	}
}
