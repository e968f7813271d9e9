/*
 * Unity behaviours for an object viewer. A left click on an object through the main camera
 * switches to a viewer camera with a per-object field of view, opens a panel, turns off the
 * player's rotation script and the steps object, and hides the other tagged objects and doors. In
 * the viewer, a left drag rotates and a middle drag moves a shared container, and clicks toggle
 * metadata panels, points, images and textures. The Return scripts only raise returnClicked and
 * reset the container; the clicked-object script notices the flag in its own Update and restores
 * walking mode. All cross-script references are public fields.
 */
using UnityEngine;

/// <summary>
/// Hides the metadata container and the close button and shows the view button again, undoing
/// View_metadata's click.
/// </summary>
[System.Serializable]
public class Close_metadata : MonoBehaviour
{
	public GameObject myMetadata_container;
	public GameObject CloseBtn;
	public GameObject ViewMetadataBtn;

	// Use this for initialization
	void Start ()
	{      
			
	
	}
	
	 /// <summary>
	 /// Unity calls OnMouseDown when the mouse is pressed over this object's collider, so the
	 /// object needs one for the click to register.
	 /// </summary>
	 void OnMouseDown ()
	{       
		    myMetadata_container.SetActive (false);
			CloseBtn.SetActive (false);
			ViewMetadataBtn.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	 
	}
	
	    void Main ()
	{
	}

}
/// <summary>
/// Hides one metadata panel when clicked. View_Metadata_panel opens the same kind of panel.
/// </summary>
[System.Serializable]
public class Close_metadata_panel : MonoBehaviour
{
	public GameObject  MyMetadataPanel;
	public GameObject myObject;


	// Use this for initialization
	void Start ()
	{
		
	}
		
	// Update is called once per frame
	void Update ()
	{
	}


	void OnMouseDown ()
	{MyMetadataPanel.SetActive (false);}

	    void Main ()
	{
	}
}

/// <summary>
/// Middle-button drag that moves object_container to the point under the cursor, a fixed distance
/// in front of the viewer camera.
/// </summary>
[System.Serializable]
public class Drag_object_room3 : MonoBehaviour
{
	public Transform object_container;
	public Camera viewercam;
	public bool hitme;
	public bool isdraging;
	public Vector3 myparentPos;

	void Update ()
	{
		// On a middle-button press, a ray from the viewer camera decides whether this object was
		// grabbed. The test compares names, so any object with the same name also counts as a hit.
		if (Input.GetMouseButtonDown (2)) {

			RaycastHit hit = new RaycastHit ();

			Ray ray = viewercam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == this.name)
					hitme = true;
				else
					hitme = false;

			} else {
				hitme = false;
			}
			// isdraging becomes true on every middle press, even a miss. Movement also needs
			// hitme, so a missed press moves nothing.
			isdraging = true;
		}
	
		if (Input.GetMouseButtonUp (2))
			isdraging = false;

		// Called directly every frame. The two flags inside decide whether anything moves.
		OnMouseDrag ();

	}



	void OnMouseDrag ()
	{

		if (isdraging == true && hitme == true) {
			// The z of 2 is the distance from the viewer camera passed to ScreenToWorldPoint. For
			// example, a cursor at the screen centre places the container 2 units straight ahead
			// of the camera.
			Vector3 mypos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 2);
			myparentPos = viewercam.ScreenToWorldPoint (mypos);
			// The container is moved, not this object, so everything parented under the container
			// follows the cursor.
			object_container.transform.position = myparentPos;
		}
		
	}

	    void Main ()
	{
	}

}

/// <summary>
/// Shows one of four textures on this object's renderer. View_time picks which one by setting
/// whichTex.
/// </summary>
[System.Serializable]
public class Load_MyText : MonoBehaviour
{

	public string myName;
	public Texture myCont0;
	public Texture myCont1;
	public Texture myCont2;
	public Texture myCont3;
	public int whichTex;


	// Use this for initialization
	void Start ()
	{

		myName = this.name;
		
		// The object starts on the first texture whatever whichTex holds until the first Update.
		GetComponent<Renderer> ().material.mainTexture = myCont0;
	}
	
	// Update is called once per frame
	void Update ()
	{

			
		// Polled every frame. For example, whichTex = 2 assigns myCont2 each frame. Values outside
		// 0 to 3 match no branch, so the last texture stays.
		if (whichTex == 0) {
			myName = this.name;
			GetComponent<Renderer> ().material.mainTexture = myCont0;
			
		}
		if (whichTex == 1) {
			myName = this.name;
			GetComponent<Renderer> ().material.mainTexture = myCont1;
			
		}
		if (whichTex == 2) {
			myName = this.name;
			GetComponent<Renderer> ().material.mainTexture = myCont2;
			
		}
		if (whichTex == 3) {
			myName = this.name;
			GetComponent<Renderer> ().material.mainTexture = myCont3;
		}
	}

	    void Main ()
	{

	}
}

/// <summary>
/// Keeps its GameObject alive across scene loads.
/// </summary>
[System.Serializable]
public class MakeMaster : MonoBehaviour
{
	// Use this for initialization

	void Awake ()
	{
		// DontDestroyOnLoad runs in Awake, before any scene change can unload the object.
		DontDestroyOnLoad (transform.gameObject);
	}

	    void Main ()
	{
	}

}
/// <summary>
/// Shrinks this door's box collider to zero size while the viewer camera is current and restores
/// the original size for the main camera. This keeps the door out of clicks and raycasts during
/// viewing.
/// </summary>
[System.Serializable]
public class Manage_doors : MonoBehaviour
{
	public Camera maincam;
	public Camera viewercam;
	public Camera activeCamera;
	public BoxCollider MyBoxCollider;
	public Vector3 MyBoxColliderSize;
	public Vector3 MyBoxColliderOriginalsize;
	public Vector3 MyBoxColliderMinSize;

	/// <summary>
	/// Sets the default minimum size. A value serialized in the inspector is applied after the
	/// constructor and takes precedence.
	/// </summary>
	public Manage_doors ()
	{
		MyBoxColliderMinSize = Vector3.zero;
	}
	
	// Use this for initialization
	void Start ()
	{
		MyBoxCollider = GetComponent<BoxCollider> ();
		// The size is captured once at Start so it can be restored after Update zeroes it.
		MyBoxColliderOriginalsize = MyBoxCollider.size;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// If Camera.current matches neither camera, including when it is null, both branches are
		// skipped and the size stays as it was.
		activeCamera = Camera.current;

		if (activeCamera == maincam) {
			
			MyBoxCollider = GetComponent<BoxCollider> ();
			MyBoxCollider.size = MyBoxColliderOriginalsize;
			MyBoxColliderSize = MyBoxCollider.size;
		}

		// With the default minimum, a size such as (2, 3, 0.2) becomes (0, 0, 0).
		// MyBoxColliderSize mirrors the applied size.
		if (activeCamera == viewercam) {
			MyBoxCollider = GetComponent<BoxCollider> ();
			MyBoxCollider.size = MyBoxColliderMinSize;
			MyBoxColliderSize = MyBoxCollider.size;
			Debug.Log ("iam IN viewercam");
		}
	
	}

	    void Main ()
	{
	}

}
/// <summary>
/// Controls entry to and exit from viewing mode for one room-1 object. It swaps cameras, panels,
/// player control and the visibility of other tagged objects.
/// </summary>
[System.Serializable]
public class Object_clicked_room1 : MonoBehaviour
{
	public GameObject myObject;
	public GameObject myPanel;
	public Camera viewercam;
	public Camera maincam;
	public GameObject viewercamObj;
	public GameObject maincamObj;
	public float viewercamFOV;
	public bool myPanelison;
	public bool returnClicked;
	public viewer targetscript1;
	public GameObject player;
	public GameObject steps;
	/// <summary>
	/// Filled in Start with every object tagged CHO. MyIndex records this object's position in the
	/// array.
	/// </summary>
	public GameObject[] CHOsArray;
	public int MyIndex;
	public GameObject MyCanvas_metadata;
	public GameObject[] DoorsArray;
	

	// Use this for initialization
	void Start ()
	{
		// Start forces walking mode: main camera on, viewer camera and panel off, player rotation
		// and steps enabled.
		viewercam.enabled = false;
		maincam.enabled = true;

		viewercamObj.SetActive (false);
		maincamObj.SetActive (true);
		myPanel.SetActive (false);
		myPanelison = false;


		player.GetComponent<fps_char_rotation> ().enabled = true;
		steps.SetActive (true);
		// FindGameObjectsWithTag returns only active objects, so tagged objects that are inactive
		// at Start are never hidden or restored later.
		CHOsArray = GameObject.FindGameObjectsWithTag ("CHO");
		DoorsArray = GameObject.FindGameObjectsWithTag ("Door");
		
		// If this object is not among the CHOs, MyIndex stays 0 and DeActivateCHOs keeps the first
		// CHO visible instead.
		for (int i = 0; i < CHOsArray.Length; i++)
			if (CHOsArray [i].transform == transform)
				MyIndex = i;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// A left click raycasts from the main camera and enters viewing only if the hit object's
		// name equals myObject's name.
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();

			Ray ray = maincam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == myObject.name) {
					maincam.enabled = false;
					viewercam.enabled = true;

					maincamObj.SetActive (false);
					viewercamObj.SetActive (true);

					// The field of view is chosen by this object's name. For example,
					// "StDimitrios" gets 30 degrees and an unlisted name gets 10. A smaller angle
					// zooms in further.
					if (this.name == "statue")
						viewercam.fieldOfView = 50;
					else if (this.name == "hodegetria")
						viewercam.fieldOfView = 25;
					else if (this.name == "metallic_2")
						viewercam.fieldOfView = 25;
					else if (this.name == "StPanagia")
						viewercam.fieldOfView = 25;
					else if (this.name == "StDimitrios")
						viewercam.fieldOfView = 30;
					else if (this.name == "StMichael")
						viewercam.fieldOfView = 25;
					else if (this.name == "StatueBoy")
						viewercam.fieldOfView = 15;
					else
						viewercam.fieldOfView = 10;

					viewercamFOV = viewercam.fieldOfView;
				
					// The myPanelison guard runs the panel and visibility setup once per visit.
					// viewerisOn is still set on every matching click.
					if (!myPanelison) {
						myPanel.SetActive (true);
						myPanelison = true;

						player.GetComponent<fps_char_rotation> ().enabled = false;
						steps.SetActive (false);
						DeActivateCHOs ();
						// Only the room-1 controller shows the metadata canvas. Return_room1 hides
						// it again.
						MyCanvas_metadata.SetActive (true);
					}
					targetscript1.viewerisOn = true;
				} 
			}
		}
		// Exit is driven by returnClicked, which a Return script sets. Clearing it here makes the
		// restore run exactly once per return click.
		if (myPanelison == true && returnClicked == true) {
			viewercam.enabled = false;
			maincam.enabled = true;
			viewercamObj.SetActive (false);
			maincamObj.SetActive (true);
			myPanel.SetActive (false);
			myPanelison = false;
			returnClicked = false;
			targetscript1.viewerisOn = false;

			player.GetComponent<fps_char_rotation> ().enabled = true;
			steps.SetActive (true);
			ActivateCHOs ();

		}
	}


	/// <summary>
	/// Re-enables every CHO and door collected at Start. Empty arrays simply skip their loop.
	/// </summary>
	public void ActivateCHOs ()
	{
		for (int i = 0; i < CHOsArray.Length; i++)
			CHOsArray [i].SetActive (true);
		for (int i = 0; i < DoorsArray.Length; i++)
			DoorsArray [i].SetActive (true);
	}
	
	/// <summary>
	/// Hides every CHO and door except this object's own CHO entry.
	/// </summary>
	public void DeActivateCHOs ()
	{
		for (int i = 0; i < CHOsArray.Length; i++) {
			CHOsArray [i].SetActive (false);
			// Re-enabling MyIndex inside the loop means it ends active even after its own turn
			// sets it inactive. For example, with 3 CHOs and MyIndex 1, only entry 1 is left
			// visible.
			CHOsArray [MyIndex].SetActive (true);
		}
		for (int i = 0; i < DoorsArray.Length; i++)
			DoorsArray [i].SetActive (false);
	}

	    void Main ()
	{
	}
}
/// <summary>
/// Same entry and exit flow as Object_clicked_room1, but with a fixed 25-degree field of view and
/// no metadata canvas.
/// </summary>
[System.Serializable]
public class Object_clicked_room2 : MonoBehaviour
{
	public GameObject myObject;
	public GameObject myPanel;
	public Camera viewercam;
	public Camera maincam;
	public GameObject viewercamObj;
	public GameObject maincamObj;
	public float viewercamFOV;
	public bool myPanelison;
	public bool returnClicked;
	public viewer targetscript1;
	public GameObject player;
	public GameObject steps;
	public GameObject[] CHOsArray;
	public int MyIndex;
	public GameObject[] DoorsArray;

	

	// Use this for initialization
	void Start ()
	{
		viewercam.enabled = false;
		maincam.enabled = true;

		viewercamObj.SetActive (false);
		maincamObj.SetActive (true);
		myPanel.SetActive (false);
		myPanelison = false;


		player.GetComponent<fps_char_rotation> ().enabled = true;
		steps.SetActive (true);
		CHOsArray = GameObject.FindGameObjectsWithTag ("CHO");
		DoorsArray = GameObject.FindGameObjectsWithTag ("Door");
		
		for (int i = 0; i < CHOsArray.Length; i++)
			if (CHOsArray [i].transform == transform)
				MyIndex = i;
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();

			Ray ray = maincam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == myObject.name) {
					maincam.enabled = false;
					viewercam.enabled = true;

					maincamObj.SetActive (false);
					viewercamObj.SetActive (true);


					viewercam.fieldOfView = 25;	

					viewercamFOV = viewercam.fieldOfView;
				
					if (!myPanelison) {
						myPanel.SetActive (true);
						myPanelison = true;

						player.GetComponent<fps_char_rotation> ().enabled = false;
						steps.SetActive (false);
						DeActivateCHOs ();
					}
					targetscript1.viewerisOn = true;
				} 
			}
		}
		if (myPanelison == true && returnClicked == true) {
			viewercam.enabled = false;
			maincam.enabled = true;
			viewercamObj.SetActive (false);
			maincamObj.SetActive (true);
			myPanel.SetActive (false);
			myPanelison = false;
			returnClicked = false;
			targetscript1.viewerisOn = false;

			player.GetComponent<fps_char_rotation> ().enabled = true;
			steps.SetActive (true);
			ActivateCHOs ();

		}
	}


	public void ActivateCHOs ()
	{
		for (int i = 0; i < CHOsArray.Length; i++)
			CHOsArray [i].SetActive (true);
		for (int i = 0; i < DoorsArray.Length; i++)
			DoorsArray [i].SetActive (true);
	}
	
	public void DeActivateCHOs ()
	{
		for (int i = 0; i < CHOsArray.Length; i++) {
			CHOsArray [i].SetActive (false);
			CHOsArray [MyIndex].SetActive (true);
		}
		for (int i = 0; i < DoorsArray.Length; i++)
			DoorsArray [i].SetActive (false);
	}

	    void Main ()
	{
	}
}
/// <summary>
/// Return button for room 1. It hides the metadata UI, asks the controller to leave viewing mode
/// and snaps the container back to its origin pose.
/// </summary>
[System.Serializable]
public class Return_room1 : MonoBehaviour
{
	public Object_clicked_room1 targetscript1;//ie object_clicked_room1
	public GameObject MyObjectContainerOrigin;
	public GameObject MyObjectContainer;
	public GameObject Mymetadata_container;
	public GameObject MyCanvas_metadata;
	public GameObject MyPoint1;
	public GameObject MyPoint2;
	public GameObject MyMetadataPanel1;
	public GameObject MyMetadataPanel2;
	public GameObject CloseBtn;
	public GameObject ViewMetadataBtn;

	/// <summary>
	/// Looks both containers up by scene name. GameObject.Find returns null when no active object
	/// has that name.
	/// </summary>
	void Main ()
	{
		MyObjectContainerOrigin = GameObject.Find ("object_container_origin");
		MyObjectContainer = GameObject.Find ("object_container");
	}
	void OnMouseDown ()
	{ 
		   
		Mymetadata_container.SetActive (false);
		MyPoint1.SetActive (false);
		MyPoint2.SetActive (false);
		MyMetadataPanel1.SetActive (false);
		MyMetadataPanel2.SetActive (false);
		MyCanvas_metadata.SetActive (false);
		CloseBtn.SetActive (false);
		ViewMetadataBtn.SetActive (true);

		// The camera switch happens later, in Object_clicked_room1.Update, when it sees this flag.
		targetscript1.returnClicked = true;
		// Copying both position and rotation undoes any moves from Drag_object_room3 and turns
		// from Rotate_object_room3.
		MyObjectContainer.transform.position = MyObjectContainerOrigin.transform.position;
		MyObjectContainer.transform.rotation = MyObjectContainerOrigin.transform.rotation;
               
		if (MyObjectContainer.transform.position == MyObjectContainerOrigin.transform.position && MyObjectContainer.transform.rotation == MyObjectContainerOrigin.transform.rotation) {
	
		}
        
	}
        

     

}
/// <summary>
/// Return button for room-1 objects with three points and three metadata panels. Otherwise the same
/// as Return_room1.
/// </summary>
[System.Serializable]
public class Return_room1_metallic : MonoBehaviour
{
	public Object_clicked_room1 targetscript1;//ie object_clicked_room1
	public GameObject MyObjectContainerOrigin;
	public GameObject MyObjectContainer;
	public GameObject Mymetadata_container;
	public GameObject MyCanvas_metadata;
	public GameObject MyPoint1;
	public GameObject MyPoint2;
	public GameObject MyPoint3;
	public GameObject MyMetadataPanel1;
	public GameObject MyMetadataPanel2;
	public GameObject MyMetadataPanel3;
	public GameObject CloseBtn;
	public GameObject ViewMetadataBtn;

	void Main ()
	{
		MyObjectContainerOrigin = GameObject.Find ("object_container_origin");
		MyObjectContainer = GameObject.Find ("object_container");
	}



	void OnMouseDown ()
	{
		Mymetadata_container.SetActive (false);
		MyPoint1.SetActive (false);
		MyPoint2.SetActive (false);
		MyPoint3.SetActive (false);
		MyMetadataPanel1.SetActive (false);
		MyMetadataPanel2.SetActive (false);
		MyMetadataPanel3.SetActive (false);
		MyCanvas_metadata.SetActive (false);
		CloseBtn.SetActive (false);
		ViewMetadataBtn.SetActive (true);

		targetscript1.returnClicked = true;  
		MyObjectContainer.transform.position = MyObjectContainerOrigin.transform.position;
		MyObjectContainer.transform.rotation = MyObjectContainerOrigin.transform.rotation;

		
		if (MyObjectContainer.transform.position == MyObjectContainerOrigin.transform.position && MyObjectContainer.transform.rotation == MyObjectContainerOrigin.transform.rotation) {
			
		}
	}
	



}
/// <summary>
/// Return button that only flags the room-1 controller and resets the container pose, leaving the
/// metadata UI as it is.
/// </summary>
[System.Serializable]
public class Return_room1_simple : MonoBehaviour
{
	
	public Object_clicked_room1 targetscript1;//ie object_clicked_room1
	public GameObject MyObjectContainerOrigin;
	public GameObject MyObjectContainer;

	void Main ()
	{
		MyObjectContainerOrigin = GameObject.Find ("object_container_origin");
		MyObjectContainer = GameObject.Find ("object_container");
	}

	void OnMouseDown ()
	{
		targetscript1.returnClicked = true;  
		MyObjectContainer.transform.position = MyObjectContainerOrigin.transform.position;
		MyObjectContainer.transform.rotation = MyObjectContainerOrigin.transform.rotation;


		if (MyObjectContainer.transform.position == MyObjectContainerOrigin.transform.position && MyObjectContainer.transform.rotation == MyObjectContainerOrigin.transform.rotation) {
			
		}
	}



}

/// <summary>
/// Room-2 return button. It flags Object_clicked_room2 and resets the container pose.
/// </summary>
[System.Serializable]
public class Return_room2 : MonoBehaviour
{
	public Object_clicked_room2 targetscript1;
	public GameObject MyObjectContainerOrigin;
	public GameObject MyObjectContainer;
	


	void Main ()
	{
		MyObjectContainerOrigin = GameObject.Find ("object_container_origin");
		MyObjectContainer = GameObject.Find ("object_container");
	}



	void OnMouseDown ()
	{
		
      
		targetscript1.returnClicked = true;  
		MyObjectContainer.transform.position = MyObjectContainerOrigin.transform.position;
		MyObjectContainer.transform.rotation = MyObjectContainerOrigin.transform.rotation;

		
		if (MyObjectContainer.transform.position == MyObjectContainerOrigin.transform.position && MyObjectContainer.transform.rotation == MyObjectContainerOrigin.transform.rotation) {
			
		}
	}
	



}


/// <summary>
/// Left-button drag that turns object_container while the cursor motion continues, after a press
/// that hit this object through the viewer camera.
/// </summary>
[System.Serializable]
public class Rotate_object_room3 : MonoBehaviour
{

	public Camera maincam;
	public Camera viewercam;
	public Vector3 mypos;
	public bool isrotating;
	public bool hitsth;
	public float speed;
	public GameObject player;
	public Transform object_container;

	public Rotate_object_room3 ()
	{
		speed = 0.1f;
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// The same hit test as Drag_object_room3, but on the left button, and storing the result
		// in hitsth.
		if (Input.GetMouseButtonDown (0)) {
			
			RaycastHit hit = new RaycastHit ();
			
			Ray ray = viewercam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == this.name)
					hitsth = true;
				else
					hitsth = false;
			} else {
				hitsth = false;
			}
			isrotating = true;
		}
		
		if (Input.GetMouseButtonUp (0))
			isrotating = false;

		OnMouseDrag ();
	}

	public void OnMouseDrag ()
	{

		if (isrotating == true && hitsth == true) {
			
			// Only the sign of each mouse axis matters, not its size. At 60 frames per second,
			// each frame of leftward motion turns the container about 0.67 degrees (40/60) around
			// its local Y axis. Both axes can apply in the same frame.
			if (Input.GetAxis ("Mouse X") < 0)
				object_container.transform.Rotate (new Vector3 (0, 40 * Time.deltaTime, 0));
			if (Input.GetAxis ("Mouse X") > 0)
				object_container.transform.Rotate (new Vector3 (0, -40 * Time.deltaTime, 0));
			if (Input.GetAxis ("Mouse Y") < 0)
				object_container.transform.Rotate (new Vector3 (40 * Time.deltaTime, 0, 0));
			if (Input.GetAxis ("Mouse Y") > 0)
				object_container.transform.Rotate (new Vector3 (-40 * Time.deltaTime, 0, 0));

		}
		
	}

	    void Main ()
	{
	}

}
/// <summary>
/// Opens this metadata panel and closes one other, so only one of the pair shows at a time. The
/// panel starts hidden.
/// </summary>
[System.Serializable]
public class View_Metadata_panel : MonoBehaviour
{
	public GameObject MyMetadataPanel;
	public GameObject myObject;
	public GameObject myOtherMetadataPanel;


	// Use this for initialization
	void Start ()
	{
		MyMetadataPanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	void OnMouseDown ()
	{
		MyMetadataPanel.SetActive (true);
		myOtherMetadataPanel.SetActive (false);



	}

	    void Main ()
	{
	}
}
/// <summary>
/// A left click on this object through the viewer camera toggles a measurement panel and hides the
/// other point while the panel is open.
/// </summary>
[System.Serializable]
public class View_measurement_area : MonoBehaviour
{

	public GameObject myMeasurementAreaPanel;
	public Camera viewercam;
	public GameObject myOtherPoint;
	public bool MyClickStatus;



	// Use this for initialization
	void Start ()
	{
		myMeasurementAreaPanel.SetActive (false);
		MyClickStatus = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();
			
			Ray ray = viewercam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				// The else belongs to the inner if, so MyClickStatus alternates. The first hit
				// opens the panel and hides the point, and the second hit reverses both.
				if (hit.transform.name == this.name)
					if (!MyClickStatus) {
						myMeasurementAreaPanel.SetActive (true);
						myOtherPoint.SetActive (false);
						MyClickStatus = true;
					} else
					if (MyClickStatus == true) {
						myMeasurementAreaPanel.SetActive (false);
						MyClickStatus = false;
						myOtherPoint.SetActive (true);
					}
			}
		}
	}

	    void Main ()
	{
	}



}
/// <summary>
/// Variant of View_measurement_area that hides and restores two other points instead of one.
/// </summary>
[System.Serializable]
public class View_measurement_area_room1_metallic : MonoBehaviour
{

	public GameObject myMeasurementAreaPanel;
	public Camera viewercam;
	public GameObject myOtherPoint1;
	public GameObject myOtherPoint2;
	public bool MyClickStatus;

	// Use this for initialization
	void Start ()
	{
		myMeasurementAreaPanel.SetActive (false);
		MyClickStatus = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();
			
			Ray ray = viewercam.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == this.name)
					if (!MyClickStatus) {
						myMeasurementAreaPanel.SetActive (true);
						myOtherPoint1.SetActive (false);
						myOtherPoint2.SetActive (false);
						MyClickStatus = true;
					} else
					if (MyClickStatus == true) {
						myMeasurementAreaPanel.SetActive (false);
						MyClickStatus = false;
						myOtherPoint1.SetActive (true);
						myOtherPoint2.SetActive (true);
					}
			}
		}
	}

	    void Main ()
	{
	}	
	
	
	
}

/// <summary>
/// Reveals the metadata container, its two points and the close button, and hides the view button.
/// Close_metadata and Return_room1 reverse this.
/// </summary>
[System.Serializable]
public class View_metadata : MonoBehaviour
{
	public GameObject myGameObject;
	public GameObject myMetadata_container;
	public bool myMetadata_containerison;
	public GameObject MyPoint1;
	public GameObject MyPoint2;
	public GameObject CloseBtn;
	public GameObject ViewMetadataBtn;
		
	// Use this for initialization
	void Start ()
	{
		// Start puts the UI in its closed state, so the view button is the only visible control at
		// first.
		myMetadata_container.SetActive (false);
		MyPoint1.SetActive (false);
		MyPoint2.SetActive (false);
		CloseBtn.SetActive (false);
		ViewMetadataBtn.SetActive (true);
	}

	
	void  OnMouseDown ()
	{		
		myMetadata_container.SetActive (true);	
		MyPoint1.SetActive (true);
		MyPoint2.SetActive (true);
		CloseBtn.SetActive (true);
		ViewMetadataBtn.SetActive (false);
	}
	
	

	// Update is called once per frame
	void Update ()
	{
		
	}
	
	    void Main ()
	{
	}
}
/// <summary>
/// Opens this panel and closes the two others, keeping one of three visible. All three start
/// hidden.
/// </summary>
[System.Serializable]
public class View_metadata_panel_room1_metallic : MonoBehaviour
{
	public GameObject MyMetadataPanel;
	public GameObject myObject;
	public GameObject myOtherMetadataPanel1;
	public GameObject myOtherMetadataPanel2;
	// Use this for initialization
	void Start ()
	{
		MyMetadataPanel.SetActive (false);
		myOtherMetadataPanel1.SetActive (false);
		myOtherMetadataPanel2.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	void OnMouseDown ()
	{
		MyMetadataPanel.SetActive (true);
		myOtherMetadataPanel1.SetActive (false);
		myOtherMetadataPanel2.SetActive (false);
		
		
		
	}

	    void Main ()
	{
	}
}

/// <summary>
/// Variant of View_metadata that reveals three points.
/// </summary>
[System.Serializable]
public class View_metadata_room1_metallic : MonoBehaviour
{
	public GameObject myGameObject;
	public GameObject myMetadata_container;
	public bool myMetadata_containerison;
	public GameObject MyPoint1;
	public GameObject MyPoint2;
	public GameObject MyPoint3;
	public GameObject CloseBtn;
	public GameObject ViewMetadataBtn;
	
	// Use this for initialization
	void Start ()
	{
		myMetadata_container.SetActive (false);
		MyPoint1.SetActive (false);
		MyPoint2.SetActive (false);
		MyPoint3.SetActive (false);
		CloseBtn.SetActive (false);
		ViewMetadataBtn.SetActive (true);
	}

	void OnMouseDown ()
	{
		
		myMetadata_container.SetActive (true);		
		MyPoint1.SetActive (true);
		MyPoint2.SetActive (true);
		MyPoint3.SetActive (true);
		CloseBtn.SetActive (true);
		ViewMetadataBtn.SetActive (false);
		
		
		
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	    void Main ()
	{
	}
	
	
}

/// <summary>
/// A button that shows one of three images and hides the other two, chosen by this object's name.
/// </summary>
[System.Serializable]
public class View_myIMG : MonoBehaviour
{
	public GameObject myObject;
	public bool myIMGstatus;
	public GameObject MyFTRIimage;
	public GameObject MyUVVimage;
	public GameObject MyXRFimage;
	// Use this for initialization
	void Start ()
	{
		// Each View_myIMG component hides all three images at Start, so every button sharing them
		// starts with none shown.
		MyFTRIimage.SetActive (false);
		MyUVVimage.SetActive (false);
		MyXRFimage.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		
	}
	void OnMouseDown ()
	{		
		// A name other than FTRI, UVV or XRF matches no branch, and the click changes nothing.
		if (transform.name == "FTRI") {
			MyFTRIimage.SetActive (true);
			MyUVVimage.SetActive (false);
			MyXRFimage.SetActive (false);
		}
		if (transform.name == "UVV") {
			MyUVVimage.SetActive (true);
			MyFTRIimage.SetActive (false);
			MyXRFimage.SetActive (false);
		}
		if (transform.name == "XRF") {
			MyXRFimage.SetActive (true);
			MyFTRIimage.SetActive (false);
			MyUVVimage.SetActive (false);
		}



	}
	    void Main ()
	{
	}
}

/// <summary>
/// Time buttons that set Load_MyText.whichTex from this object's name. Load_MyText applies the
/// texture in its next Update.
/// </summary>
[System.Serializable]
public class View_time : MonoBehaviour
{
	public Load_MyText targetscript1;

	void OnMouseDown ()
	{
		// For example, a button named "View_t2" sets whichTex to 2 and the target shows myCont2.
		// Any other name leaves whichTex unchanged.
		if (this.name == "View_t0") {
			targetscript1.whichTex = 0;              
		}
		if (this.name == "View_t1") {
			targetscript1.whichTex = 1;
            
		}
		if (this.name == "View_t2") {
			
			targetscript1.whichTex = 2;
			
		}
		if (this.name == "View_t3") {
			
			targetscript1.whichTex = 3;
		}
		
	}

    
	    void Main ()
	{
	}
}
