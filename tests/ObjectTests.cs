/*
 * Drives the museum's object scripts through the example's typed commands on the stub engine, and
 * checks what they move or show. Some tests open room 1, then swap in or add scripts and wake them
 * with one extra frame. Others build a bare scene with Host's Hall, Button, Wired and InRoom
 * helpers. Host's constructor resets the engine before each test, and positions and rotations are
 * compared with the stub's tolerant == operators.
 */
using UnityEngine;
using Xunit;

// turn, move and zoom the viewed object, metadata, measurement areas, analysis images, time
public class ObjectTests : Host
{
	[Fact]
	public void LeftDragOnTheViewedObjectTurnsTheContainerWithTheMouse ()
	{
		Museum.Open (1);
		// Switches off the room's own turning script on metallic_2 and adds a Rotate_object_room3,
		// whose fields are filled by name from the room; the Frame below wakes it.
		Find ("metallic_2").GetComponent<rotate_object> ().enabled = false;
		InRoom (Find ("metallic_2").AddComponent<Rotate_object_room3> ());
		Transform container = Find ("object_container").transform;
		fps_char_rotation look = Find ("Player").GetComponent<fps_char_rotation> ();
		Museum.Solid ("label", 0.2f, 0.85f, -49, 0.05f);
		Engine.Frame ();
		// A drag that starts at screen (10, 10), away from the viewed object, must leave the
		// container unturned.
		Do ("click statue", "mouse 10 10", "axis Mouse X -1", "down 0", "up 0");
		Assert.Equal (Quaternion.identity, container.rotation);
		look.enabled = true;
		// The button is held through the down frame and the five wait frames, with Mouse X at -1;
		// the container must end 4.8 degrees about y, with fps_char_rotation switched off.
		Do ("mouse 400 300", "down 0", "wait 5", "up 0");
		Assert.Equal (4.8f, container.rotation.eulerAngles.y, 2);
		Assert.False (look.enabled);
		// label is a solid placed where the statue's metadata container sits, and a drag that
		// starts on it must not turn the container.
		Point ("label");
		Do ("down 0", "wait 5", "up 0");
		Assert.Equal (4.8f, container.rotation.eulerAngles.y, 2);
		// Mouse X goes back to 0 before returning, and then metallic_2 is dragged with +1;
		// eulerAngles reports 0 to 360, so the opposite turn reads 355.2.
		Do ("axis Mouse X 0", "click statue_return", "click metallic_2", "mouse 400 300", "axis Mouse X 1", "down 0", "wait 5", "up 0");
		Assert.Equal (360 - 4.8f, container.rotation.eulerAngles.y, 2);
		Point ("label");
		Do ("down 0", "wait 5", "up 0");
		Assert.Equal (360 - 4.8f, container.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void MiddleDragOnTheViewedObjectMovesTheContainerToThePointer ()
	{
		Museum.Open (1);
		Find ("metallic_2").GetComponent<drag_object> ().enabled = false;
		InRoom (Find ("metallic_2").AddComponent<Drag_object_room3> ());
		Transform container = Find ("object_container").transform;
		Camera viewercam = Find ("Viewer Camera").GetComponent<Camera> ();
		Engine.Frame ();
		Do ("click statue", "mouse 10 10", "down 2", "mouse 500 250", "up 2");
		// A middle drag started off the object leaves the container at its spot, 2 ahead of the
		// viewer camera.
		Assert.Equal (new Vector3 (0, 1, -48), container.position);
		Do ("mouse 400 300", "down 2", "mouse 500 250", "up 2", "mouse 400 300");
		// From screen centre the pointer is on the viewed object, so the drag takes hold. The
		// container ends at the last pointer position at depth 2, its distance from the viewer
		// camera, and the move after up no longer carries it.
		Assert.Equal (viewercam.ScreenToWorldPoint (new Vector3 (500, 250, 2)), container.position);
		Point ("statue_view_metadata");
		Do ("down 2", "mouse 300 300", "up 2");
		Assert.Equal (viewercam.ScreenToWorldPoint (new Vector3 (500, 250, 2)), container.position);
		Do ("click statue_return", "click metallic_2", "mouse 400 300", "down 2", "mouse 300 300", "up 2");
		Assert.Equal (viewercam.ScreenToWorldPoint (new Vector3 (300, 300, 2)), container.position);
		Point ("metallic_2_view_metadata");
		Do ("down 2", "mouse 500 250", "up 2");
		Assert.Equal (viewercam.ScreenToWorldPoint (new Vector3 (300, 300, 2)), container.position);
	}

	[Fact]
	public void WheelZoomsTheViewerOneDegreeAFrameWithinItsLimits ()
	{
		Museum.Open (1);
		Camera viewercam = Find ("Viewer Camera").GetComponent<Camera> ();
		Engine.Frame ();
		Do ("click statue", "axis Mouse ScrollWheel 1", "wait 2");
		Assert.Equal (47, viewercam.fieldOfView);
		Do ("wait 60");
		// 5 and 60 are the minFOV and maxFOV that LayRoom gives cam_zoom1; sixty frames of wheel
		// pin the view at the lower limit, and seventy the other way pin it at the upper limit.
		Assert.Equal (5, viewercam.fieldOfView);
		Do ("axis Mouse ScrollWheel -1", "wait 70");
		Assert.Equal (60, viewercam.fieldOfView);
	}

	[Fact]
	public void ViewAndCloseMetadataShowAndHideTheContainerPointsAndButtons ()
	{
		Museum.Open (1);
		View_metadata view = Find ("statue_view_metadata").GetComponent<View_metadata> ();
		Engine.Frame ();
		Do ("click statue");
		Assert.False (view.myMetadata_container.activeSelf || view.MyPoint1.activeSelf || view.CloseBtn.activeSelf);
		Do ("click statue_view_metadata");
		Assert.True (view.myMetadata_container.activeSelf && view.MyPoint1.activeSelf && view.MyPoint2.activeSelf && view.CloseBtn.activeSelf);
		Assert.False (view.ViewMetadataBtn.activeSelf);
		Do ("click statue_close_metadata");
		Assert.False (view.myMetadata_container.activeSelf || view.CloseBtn.activeSelf);
		Assert.True (view.ViewMetadataBtn.activeSelf);
	}

	[Fact]
	public void MetadataPanelsAndPointsShowAndHideAsEachScriptSays ()
	{
		// The only camera renders. Each Button is a 0.2 box 2 ahead of it, 0.3 apart along x and
		// all within view, and its GameObject fields get empty objects of their own.
		Camera cam = Museum.Make ("Viewer Camera", 0, 1.6f, 0).AddComponent<Camera> ();
		View_metadata_room1_metallic metallic = Button<View_metadata_room1_metallic> ("metallic", -1.2f);
		View_Metadata_panel panel = Button<View_Metadata_panel> ("panel", -0.9f);
		View_metadata_panel_room1_metallic panelMetallic = Button<View_metadata_panel_room1_metallic> ("panel_metallic", -0.6f);
		Close_metadata_panel closePanel = Button<Close_metadata_panel> ("close_panel", -0.3f);
		manage_metadata spheres = Button<manage_metadata> ("spheres", 0);
		manage_metadata_panel little = Button<manage_metadata_panel> ("little", 0.3f);
		metadata_hover hover = Button<metadata_hover> ("hover", 0.6f);
		hover.viewercam = cam;
		// The close script is pointed at the same panel that View_Metadata_panel shows, so closing
		// is checked on that object.
		closePanel.MyMetadataPanel = panel.MyMetadataPanel;
		Engine.Frame ();
		Assert.False (metallic.MyPoint3.activeSelf || metallic.CloseBtn.activeSelf || panel.MyMetadataPanel.activeSelf || panelMetallic.myOtherMetadataPanel2.activeSelf);
		Do ("click metallic", "click panel", "click panel_metallic");
		Assert.True (metallic.myMetadata_container.activeSelf && metallic.MyPoint1.activeSelf && metallic.MyPoint2.activeSelf && metallic.MyPoint3.activeSelf && metallic.CloseBtn.activeSelf);
		Assert.False (metallic.ViewMetadataBtn.activeSelf || panel.myOtherMetadataPanel.activeSelf || panelMetallic.myOtherMetadataPanel1.activeSelf);
		Assert.True (panel.MyMetadataPanel.activeSelf && panelMetallic.MyMetadataPanel.activeSelf);
		Do ("click close_panel");
		Assert.False (panel.MyMetadataPanel.activeSelf);
		// Hidden first, so that the clicks can be seen to show them.
		spheres.MySphere1.SetActive (false);
		little.MyMetadataPanel1.SetActive (false);
		Do ("click spheres", "click little");
		Assert.True (spheres.MySphere1.activeSelf && spheres.MySphere2.activeSelf && little.MyMetadataPanel1.activeSelf);
		Assert.False (spheres.myLittlePanel1.activeSelf || little.myLittlePanel1.activeSelf);
		hover.myMetadataPanel.SetActive (false);
		Do ("click hover");
		Assert.True (hover.myMetadataPanel.activeSelf);
		// Hidden again and clicked again from the same state, the panel this time stays hidden.
		hover.myMetadataPanel.SetActive (false);
		Do ("click hover");
		Assert.False (hover.myMetadataPanel.activeSelf);
	}

	[Fact]
	public void MeasurementPointShowsItsPanelAndHidesTheOthersUntilClickedAgain ()
	{
		Camera cam = Museum.Make ("Viewer Camera", 0, 1.6f, 0).AddComponent<Camera> ();
		View_measurement_area area = Button<View_measurement_area> ("area", -0.5f);
		View_measurement_area_room1_metallic metallic = Button<View_measurement_area_room1_metallic> ("area_metallic", 0.5f);
		area.viewercam = metallic.viewercam = cam;
		Engine.Frame ();
		Assert.False (area.myMeasurementAreaPanel.activeSelf || metallic.myMeasurementAreaPanel.activeSelf);
		Do ("click area", "click area_metallic");
		Assert.True (area.myMeasurementAreaPanel.activeSelf && metallic.myMeasurementAreaPanel.activeSelf);
		Assert.False (area.myOtherPoint.activeSelf || metallic.myOtherPoint1.activeSelf || metallic.myOtherPoint2.activeSelf);
		// A second click on each point reverses the first: its panel hides and the other points
		// show again.
		Do ("click area", "click area_metallic");
		Assert.False (area.myMeasurementAreaPanel.activeSelf || metallic.myMeasurementAreaPanel.activeSelf);
		Assert.True (area.myOtherPoint.activeSelf && metallic.myOtherPoint1.activeSelf && metallic.myOtherPoint2.activeSelf);
	}

	[Fact]
	public void EachAnalysisButtonShowsOnlyItsImage ()
	{
		Museum.Make ("Main Camera", 0, 1.6f, 0).AddComponent<Camera> ();
		View_myIMG ftri = Button<View_myIMG> ("FTRI", -0.5f);
		foreach (var (name, x) in new[] { ("UVV", 0f), ("XRF", 0.5f) }) {
			// UVV and XRF share FTRI's three image objects, so each click is checked against the
			// same three.
			View_myIMG image = Museum.Solid (name, x, 1.6f, 2, 0.2f).AddComponent<View_myIMG> ();
			(image.MyFTRIimage, image.MyUVVimage, image.MyXRFimage) = (ftri.MyFTRIimage, ftri.MyUVVimage, ftri.MyXRFimage);
		}
		Engine.Frame ();
		Assert.False (ftri.MyFTRIimage.activeSelf || ftri.MyUVVimage.activeSelf || ftri.MyXRFimage.activeSelf);
		foreach (string name in new[] { "UVV", "FTRI", "XRF" }) {
			Do ("click " + name);
			Assert.Equal (new[] { name == "FTRI", name == "UVV", name == "XRF" }, new[] { ftri.MyFTRIimage.activeSelf, ftri.MyUVVimage.activeSelf, ftri.MyXRFimage.activeSelf });
		}
	}

	[Fact]
	public void TimeButtonsShowEachTextureAndReturningPutsTheObjectBackAtT0 ()
	{
		Hall ();
		GameObject icon = Museum.Solid ("icon", 0, 1, 6, 0.5f, null, "CHO");
		Renderer look = icon.AddComponent<Renderer> ();
		Load_MyText text = icon.AddComponent<Load_MyText> ();
		Texture[] textures = { new Texture2D (), new Texture2D (), new Texture2D (), new Texture2D () };
		(text.myCont0, text.myCont1, text.myCont2, text.myCont3) = (textures[0], textures[1], textures[2], textures[3]);
		// Wired gives each GameObject field of object_clicked an object of its own. InRoom then
		// replaces those named after the room's cameras, player and steps, and fills the Camera
		// fields.
		object_clicked open = InRoom (Wired<object_clicked> (icon));
		open.myObject = icon;
		open.targetscript1 = Viewer (icon);
		open.targetscript2 = text;
		for (int t = 0; t < 4; t++)
			Museum.Solid ("View_t" + t, -0.3f + 0.2f * t, 1.1f, -49, 0.05f, open.myPanel).AddComponent<View_time> ().targetscript1 = text;
		Museum.Solid ("return", 0, 0.9f, -49, 0.05f, open.myPanel).AddComponent<@return> ().targetscript1 = open;
		Engine.Frame ();
		Do ("click icon");
		Assert.True (open.viewercam.enabled && !open.MyDoor.activeSelf);
		Assert.Equal (new Vector3 (0, 1, -48), icon.transform.position);
		for (int t = 0; t < 4; t++) {
			Do ("click View_t" + t);
			Assert.Same (textures[t], look.material.mainTexture);
		}
		Do ("click return");
		Assert.Same (textures[0], look.material.mainTexture);
		Assert.True (open.maincam.enabled && open.MyDoor.activeSelf);
		// Returning restores the first texture, the main camera and the door, and puts the icon
		// back at (0, 1, 6).
		Assert.Equal (new Vector3 (0, 1, 6), icon.transform.position);
	}
}
