/*
 * Clicking this object leaves the close-up viewer. It turns the viewer camera off and the main
 * camera on, turns mouse-look back on for the player, shows the next and previous step controls,
 * sets the main field of view to 60 and puts the object container back on its origin pose.
 * whichobject then picks the viewer flag, panel and named scene object to shut down for that
 * exhibit. Object 3 also hides two spheres and a metadata panel.
 */
using UnityEngine;

[System.Serializable]
public class disable_viewercam : MonoBehaviour
{ 
    /// <summary>
    /// Index of the exhibit being closed, 1 to 4; any other value runs only the shared reset above
    /// the branches.
    /// </summary>
    public int whichobject;
    public GameObject myobject1;
    public GameObject myobject2;
	public GameObject myobject3;
	public GameObject myobject4;


    public GameObject panel1;
    public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;

    public Camera maincam;
    public Camera viewercam;


    public GameObject stepnext;
    public GameObject stepprevious;


    /// <summary>
    /// Holds the main camera's field of view as read right after it is forced to 60.
    /// </summary>
    public float maincamFOV;
    public GameObject player;

    public Transform viewer;
    /// <summary>
    /// One viewer component per exhibit index; only the one matching whichobject gets viewerisOn
    /// cleared.
    /// </summary>
    public viewer targetscript1;
	public viewer targetscript2;
	public viewer targetscript3;
	public viewer targetscript4;
    public Transform object_container;
    /// <summary>
    /// Pose that object_container is copied back to on each exit click.
    /// </summary>
    public Transform object_container_origin;

    public GameObject MySphere1;
	public GameObject MySphere2;

	public GameObject MyMetadataPanel1;

    void OnMouseDown () {
       viewercam.enabled = false;
       maincam.enabled = true;
		// Mouse-look is turned back on so the player can look around again in the main view.
		player.GetComponent<fps_char_rotation>().enabled = true;
        stepnext.SetActive(true);
        stepprevious.SetActive(true);
		
		// The main field of view is set to a fixed 60 whatever it was before.
		maincam.fieldOfView = 60;
		maincamFOV = maincam.fieldOfView;

        // set the object container back in its origin
		object_container.transform.position=object_container_origin.transform.position;
       	object_container.transform.rotation=object_container_origin.transform.rotation;

		if (whichobject==1){
			targetscript1.viewerisOn = false;
        	panel1.SetActive(false);
            // The object is looked up by name on every click; Find returns null when no active
            // object has that name, and GetComponent would then throw.
            GameObject.Find("metallic").GetComponent<drag_object>().enabled = false;
        }

		if (whichobject==2){
			targetscript2.viewerisOn = false;
        	panel2.SetActive(false);
            GameObject.Find("statue").GetComponent<drag_object>().enabled = false;
        }

		if (whichobject==3){
			targetscript3.viewerisOn = false;
        	panel3.SetActive(false);
            GameObject.Find("hodegetria").GetComponent<drag_object>().enabled = false;
			
			// Only exhibit 3 has the extra spheres and metadata panel, so only this branch hides
			// them.
			MySphere1.SetActive(false);
			MySphere2.SetActive(false);
			MyMetadataPanel1.SetActive(false);
			Debug.Log(whichobject);
		}

		if (whichobject==4){
			targetscript4.viewerisOn = false;
        	panel4.SetActive(false);
            GameObject.Find("panayia").GetComponent<drag_object>().enabled = false;
        }
    }
}
