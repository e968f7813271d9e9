/*
 * Drives the museum through scripted key, button and click input, and checks the results. It
 * covers scene loads from menu buttons, the quit dialog, the exit canvas, the Ctrl+Q in-room menu,
 * and an object with MakeMaster that survives a scene change.
 */
using UnityEngine;
using Xunit;

// move between scenes, quit, the in-room menu, an object kept across scenes
public class ScenesTests : Host
{
	/// <summary>
	/// Holds Control, presses Q, releases both, then clicks the named button;
	/// CtrlQOpensTheMenuAndItsCloseObjectClosesIt shows that this key pair opens the menu.
	/// </summary>
	static void Menu (string button) { Do ("key LeftControl", "key Q", "keyup Q", "keyup LeftControl", "button " + button); }

	[Fact]
	public void SceneButtonsLoadTheirSceneAndARoomButtonNothingInItsOwnRoom ()
	{
		Museum.Open (0);
		// Each pair is a button and the scene index expected after it. Repeated pairs check that a
		// room's own button leaves the scene as it is. From scene 1, "next" gives 2 and "previous"
		// then gives 1.
		var moves = new[] { ("room1", 1), ("room1", 1), ("room2", 2), ("room2", 2), ("room3", 3), ("room3", 3), ("room1", 1), ("room3", 3),
			("room2", 2), ("room1", 1), ("next", 2), ("previous", 1), ("mainmenu", 0), ("room2", 2), ("mainmenu", 0), ("room3", 3) };
		foreach (var (button, scene) in moves) {
			Menu (button);
			Assert.Equal (scene, Scene ());
		}
	}

	[Fact]
	public void QuitMenuShowsAndHidesAndItsButtonEndsTheProgram ()
	{
		Museum.Open (0);
		GameObject quitmenu = Find ("quitmenu");
		// One frame runs before the first check, so the quit menu's state is read after start-up.
		Engine.Frame ();
		Assert.False (quitmenu.activeSelf);
		Do ("click quit");
		Assert.True (quitmenu.activeSelf);
		Do ("click no");
		Assert.False (quitmenu.activeSelf);
		Do ("click quit", "click yes");
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void ExitCanvasShowsOnItsObjectAndHidesOnClose ()
	{
		Camera maincam = Museum.Make ("Main Camera", 0, 1.6f, 0).AddComponent<Camera> ();
		load_exit_canvas exit = Button<load_exit_canvas> ("exit", -0.5f);
		exit.maincam = maincam;
		// The close object shares the exit canvas, so clicking it acts on the same canvas the exit
		// button shows.
		Museum.Solid ("close", 0.5f, 1.6f, 2, 0.2f, exit.exitCanvas).AddComponent<disable_exit_canvas> ().exitCanvas = exit.exitCanvas;
		Engine.Frame ();
		Assert.False (exit.exitCanvas.activeSelf);
		Do ("click exit");
		Assert.True (exit.exitCanvas.activeSelf);
		Do ("click close");
		Assert.False (exit.exitCanvas.activeSelf);
	}

	[Fact]
	public void CtrlQOpensTheMenuAndItsCloseObjectClosesIt ()
	{
		Museum.Open (1);
		GameObject menu = Find ("menu");
		Do ("key LeftControl");
		// Control alone must not open the menu; only the Q press in the next step does.
		Assert.False (menu.activeSelf);
		Do ("key Q");
		Assert.True (menu.activeSelf);
		Do ("keyup Q", "keyup LeftControl", "click menu_close");
		Assert.False (menu.activeSelf);
	}

	[Fact]
	public void MakeMasterKeepsItsObjectAcrossALoadAndTheOthersGo ()
	{
		Museum.Open (1);
		GameObject master = Museum.Make ("guide", 0, 0, 0);
		master.AddComponent<MakeMaster> ();
		GameObject statue = Find ("statue");
		Menu ("room2");
		Assert.Equal (2, Scene ());
		Assert.Same (master, Find ("guide"));
		// After the load, "statue" finds a different object, while "guide" is still the same
		// instance.
		Assert.NotSame (statue, Find ("statue"));
	}
}
