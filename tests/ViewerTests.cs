/*
 * Checks the in-room viewer: walking by clicking steps, turning with the held left button, and
 * opening an object in a separate viewer camera. It also checks the return objects that undo this,
 * room 2's sphere objects, and the door collider. Most tests build a room from named objects and
 * wire their script fields by hand. They then run frames and scripted input, and read camera,
 * active and transform state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// walk, look around, open an object in the viewer and return, room 2 spheres, doors
public class ViewerTests : Host
{
	[Fact]
	public void PlayerStartsOnTheStartStepAndGlidesToAClickedStep ()
	{
		Museum.Open (1);
		Engine.Frame ();
		Transform player = Find ("Player").transform;
		// The player is placed on the start step at (0, 1, 0).
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		Point ("step3");
		Do ("down 0");
		Point ("step2");
		// Pressing on step3 and releasing on step2 is not a click, so the player stays put even
		// after 60 frames.
		Do ("up 0", "wait 60");
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		Do ("click step2", "wait 25");
		// The glide takes about 50 frames. After 25 frames the player is halfway, at z 1.75 of the
		// 3.5 target. After 26 more frames it has arrived.
		Assert.Equal (new Vector3 (0, 1, 1.75f), player.position);
		Do ("wait 26");
		Assert.Equal (new Vector3 (0, 1, 3.5f), player.position);
	}

	[Fact]
	public void HoldingTheLeftButtonTurnsThePlayerWithinItsVerticalLimits ()
	{
		Museum.Open (1);
		fps_char_rotation look = Find ("Player").GetComponent<fps_char_rotation> ();
		Do ("axis Mouse X 1", "axis Mouse Y 5", "wait 5");
		// Mouse axes change nothing while no button is held.
		Assert.Equal (Quaternion.identity, look.transform.rotation);
		Do ("down 0", "wait 10");
		// The yaw is negative, so localEulerAngles reports it wrapped into 0..360 as 360 - 33.
		Assert.Equal (360 - 33, look.transform.localEulerAngles.y, 2);
		// Mouse Y of 5 held for 10 frames passes the upper limit, so the pitch is clamped to
		// maximumY.
		Assert.Equal (look.maximumY, look.transform.localEulerAngles.x, 2);
		Do ("axis Mouse Y -5", "wait 10");
		// Reversing the axis drives rotationY down until it stops at minimumY.
		Assert.Equal (look.minimumY, look.rotationY);
	}

	[Fact]
	public void ClickingAnObjectOpensItInTheViewerAndReturnUndoesIt ()
	{
		Museum.Open (1);
		GameObject statue = Find ("statue"), other = Find ("metallic_2"), door = Find ("door"), steps = Find ("steps"), panel = Find ("statue_panel");
		Camera maincam = Find ("Main Camera").GetComponent<Camera> (), viewercam = Find ("Viewer Camera").GetComponent<Camera> ();
		fps_char_rotation look = Find ("Player").GetComponent<fps_char_rotation> ();
		Transform container = Find ("object_container").transform;
		Engine.Frame ();
		Do ("click statue");
		Assert.True (viewercam.enabled && panel.activeSelf);
		Assert.False (maincam.enabled || look.enabled || steps.activeSelf || other.activeSelf || door.activeSelf);
		// The opened object is reparented to the container and moved onto it.
		Assert.Same (container, statue.transform.parent);
		Assert.Equal (container.position, statue.transform.position);
		// The statue is shown with field of view 50; metallic_2 below uses 25, so the value is set
		// per object.
		Assert.Equal (50, viewercam.fieldOfView);
		Do ("click statue_return");
		Assert.True (maincam.enabled && look.enabled && steps.activeSelf && other.activeSelf && door.activeSelf);
		Assert.False (viewercam.enabled || panel.activeSelf);
		Assert.Null (statue.transform.parent);
		// Returning clears the parent and puts the statue back at its room position.
		Assert.Equal (new Vector3 (-1.5f, 1, 6), statue.transform.position);
		Do ("click metallic_2");
		Assert.Equal (25, viewercam.fieldOfView);
	}

	[Fact]
	public void RoomOneReturnsHideTheMetadataTheyHold ()
	{
		Museum.Open (1);
		GameObject panel = Find ("statue_panel");
		Object_clicked_room1 open = Find ("statue").GetComponent<Object_clicked_room1> ();
		Return_room1 back = Wired<Return_room1> (Museum.Solid ("back", 0, 1.2f, -49, 0.05f, panel));
		Return_room1_metallic backMetallic = Wired<Return_room1_metallic> (Museum.Solid ("back_metallic", 0, 0.8f, -49, 0.05f, panel));
		back.targetscript1 = backMetallic.targetscript1 = open;
		// The metadata button starts hidden, so the true assertion below shows that the return
		// turned it on.
		back.ViewMetadataBtn.SetActive (false);
		Engine.Frame ();
		Do ("click statue", "click back");
		Assert.False (open.myPanelison || back.Mymetadata_container.activeSelf || back.MyPoint1.activeSelf || back.MyPoint2.activeSelf
			|| back.MyMetadataPanel1.activeSelf || back.MyMetadataPanel2.activeSelf || back.MyCanvas_metadata.activeSelf || back.CloseBtn.activeSelf);
		Assert.True (back.ViewMetadataBtn.activeSelf);
		Do ("click statue", "click back_metallic");
		Assert.False (open.myPanelison || backMetallic.MyPoint3.activeSelf || backMetallic.MyMetadataPanel3.activeSelf || backMetallic.Mymetadata_container.activeSelf);
	}

	[Fact]
	public void RoomTwoObjectOpensAndReturns ()
	{
		Hall ();
		GameObject vase = Museum.Solid ("vase", 0, 1, 6, 0.5f, null, "CHO"), door = Museum.Make ("door", 0, 0, 0, null, "Door");
		Object_clicked_room2 open = InRoom (Wired<Object_clicked_room2> (vase));
		open.myObject = vase;
		open.targetscript1 = Viewer (vase);
		Museum.Solid ("vase_return", 0.2f, 1.15f, -49, 0.05f, open.myPanel).AddComponent<Return_room2> ().targetscript1 = open;
		Engine.Frame ();
		Do ("click vase");
		Assert.True (open.viewercam.enabled && open.myPanel.activeSelf && !door.activeSelf);
		Assert.Equal (25, open.viewercam.fieldOfView);
		// The vase is moved to (0, 1, -48), in front of the close objects placed at z -49.
		Assert.Equal (new Vector3 (0, 1, -48), vase.transform.position);
		Do ("click vase_return");
		Assert.True (open.maincam.enabled && door.activeSelf && !open.myPanel.activeSelf);
		Assert.Equal (new Vector3 (0, 1, 6), vase.transform.position);
	}

	[Fact]
	public void DisableViewercamClosesEachOfItsObjectsAndTheStartShowsTheMainCamera ()
	{
		Hall ();
		Camera maincam = Find ("Main Camera").GetComponent<Camera> (), viewercam = Find ("Viewer Camera").GetComponent<Camera> ();
		GameObject steps = Find ("steps");
		Transform container = Find ("object_container").transform;
		InRoom (Museum.Make ("start", 0, 0, 0).AddComponent<disable_viewercam_start> ());
		disable_viewercam close = InRoom (Wired<disable_viewercam> (Museum.Solid ("close", 0, 1, -49, 0.05f)));
		string[] names = { "metallic", "statue", "hodegetria", "panayia" };
		viewer[] views = names.Select (name => Viewer (Museum.Make (name, 0, 1, 6))).ToArray ();
		GameObject[] panels = { close.panel1, close.panel2, close.panel3, close.panel4 };
		(close.targetscript1, close.targetscript2, close.targetscript3, close.targetscript4) = (views[0], views[1], views[2], views[3]);
		// The viewer camera is on and the steps are hidden before the first frame, so the start
		// object is what restores the main view.
		viewercam.enabled = true;
		steps.SetActive (false);
		Engine.Frame ();
		Assert.True (maincam.enabled && !viewercam.enabled && steps.activeSelf);
		// For each index 1 to 4, viewer mode is set up by hand. whichobject then picks which
		// viewer and panel the close click resets.
		for (int which = 1; which <= 4; which++) {
			drag_object drag = views[which - 1].gameObject.AddComponent<drag_object> ();
			close.whichobject = which;
			views[which - 1].viewerisOn = true;
			(viewercam.enabled, maincam.enabled, close.player.GetComponent<fps_char_rotation> ().enabled, maincam.fieldOfView) = (true, false, false, 10);
			steps.SetActive (false);
			container.position = new Vector3 (1, 1, -48);
			Engine.Frame ();
			Do ("click close");
			Assert.True (maincam.enabled && !viewercam.enabled && close.player.GetComponent<fps_char_rotation> ().enabled && steps.activeSelf);
			Assert.Equal (60, maincam.fieldOfView);
			// Closing returns the container from (1, 1, -48) to (0, 1, -48).
			Assert.Equal (new Vector3 (0, 1, -48), container.position);
			Assert.False (views[which - 1].viewerisOn || panels[which - 1].activeSelf || drag.enabled);
		}
		// After all four closes, both spheres and the first metadata panel are hidden.
		Assert.False (close.MySphere1.activeSelf || close.MySphere2.activeSelf || close.MyMetadataPanel1.activeSelf);
	}

	// room 2's spheres: each opens its object; the close object sits before the viewer camera
	static r2_disable_viewercam Spheres ()
	{
		r2_disable_viewercam close = InRoom (Wired<r2_disable_viewercam> (Museum.Solid ("close", 0, 1, -49, 0.05f)));
		// Both targets share one panel, so opening either sphere shows panel1.
		close.panel2 = close.panel1;
		close.sphere_casanova = Museum.Solid ("sphere_casanova", -1, 1.6f, 3, 0.3f);
		close.sphere_arlecchino = Museum.Solid ("sphere_arlecchino", 1, 1.6f, 3, 0.3f);
		close.targetscript1 = Opens ("casanova", close.sphere_casanova);
		close.targetscript2 = Opens ("arlecchino", close.sphere_arlecchino);
		// One frame runs after wiring, so the scripts start before the caller clicks.
		Engine.Frame ();
		return close;

		viewer Opens (string name, GameObject sphere)
		{
			GameObject shown = Museum.Make (name, 0, 1, 6);
			// Drag and rotate start disabled, so the tests can see a sphere click enable them and
			// a close disable them.
			shown.AddComponent<drag_object> ().enabled = false;
			shown.AddComponent<rotate_object> ().enabled = false;
			r2_sphere_clicked clicked = InRoom (sphere.AddComponent<r2_sphere_clicked> ());
			clicked.targetscript = close;
			clicked.targetscript1 = Viewer (shown);
			clicked.myPanel = close.panel1;
			clicked.sphere_casanova = close.sphere_casanova;
			clicked.sphere_arlecchino = close.sphere_arlecchino;
			return clicked.targetscript1;
		}
	}

	[Fact]
	public void EachSphereOpensItsObjectAndTheCloseObjectShowsBothSpheres ()
	{
		Hall ();
		r2_disable_viewercam close = Spheres ();
		GameObject casanovaSphere = close.sphere_casanova, arlecchinoSphere = close.sphere_arlecchino;
		// Each sphere is paired with the index and viewer it should select.
		foreach (var (which, view) in new[] { (1, close.targetscript1), (2, close.targetscript2) }) {
			Do ("click " + (which == 1 ? "sphere_casanova" : "sphere_arlecchino"));
			Assert.Equal (which, close.whichobject);
			Assert.True (close.viewercam.enabled && !close.maincam.enabled && view.viewerisOn && close.panel1.activeSelf);
			Assert.True (view.GetComponent<drag_object> ().enabled && view.GetComponent<rotate_object> ().enabled);
			// Sphere objects open with field of view 20.
			Assert.Equal (20, close.viewercam.fieldOfView);
			// Both spheres are hidden while either object is viewed, and both come back on close.
			Assert.False (casanovaSphere.activeSelf || arlecchinoSphere.activeSelf);
			Do ("click close");
			Assert.True (close.maincam.enabled && !close.viewercam.enabled && !view.viewerisOn && !close.panel1.activeSelf);
			Assert.False (view.GetComponent<drag_object> ().enabled || view.GetComponent<rotate_object> ().enabled);
			Assert.True (casanovaSphere.activeSelf && arlecchinoSphere.activeSelf);
		}
	}

	[Fact]
	public void DoorColliderShrinksWhileTheViewerCameraRenders ()
	{
		Hall ();
		GameObject door = Museum.Solid ("door", 0, 1, 9, 2, null, "Door");
		InRoom (door.AddComponent<Manage_doors> ());
		Spheres ();
		BoxCollider box = door.GetComponent<BoxCollider> ();
		// The collider starts at size 2 on each axis.
		Assert.Equal (new Vector3 (2, 2, 2), box.size);
		Do ("click sphere_casanova");
		// While the viewer camera renders, the door collider shrinks to zero size. Closing
		// restores the original size.
		Assert.Equal (new Vector3 (0, 0, 0), box.size);
		Do ("click close");
		Assert.Equal (new Vector3 (2, 2, 2), box.size);
	}
}
