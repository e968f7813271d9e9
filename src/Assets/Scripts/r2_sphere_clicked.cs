/*
 * A selection sphere in the two-exhibit room. Start puts the scene in the walking view: panel
 * hidden, main camera on, mouse-look and step controls on, main field of view 60 and the viewer
 * flag off. A left click whose main-camera ray hits an object named like this one swaps to the
 * viewer camera and freezes movement. It then uses this object's own name to record the choice in
 * r2_disable_viewercam, enable the matching exhibit's drag and rotate, show the panel and hide
 * both spheres.
 */
using UnityEngine;

[System.Serializable]
public class r2_sphere_clicked : MonoBehaviour
{
	public Transform object_container;
	public GameObject myPanel;
	public Transform r2_disable_viewercam;
	public r2_disable_viewercam targetscript;
	
	public Transform viewer;
    /// <summary>
    /// One viewer script whose viewerisOn is set whichever sphere is picked.
    /// </summary>
    public viewer targetscript1;
	
	public Camera viewercam;
    public Camera maincam;
	
	public GameObject stepnext;
    public GameObject stepprevious;
	
	public float viewercamFOV;
	
	public GameObject player;
	public float maincamFOV;
	
	public GameObject sphere_arlecchino;
	public GameObject sphere_casanova;
	
	
	// Use this for initialization
	void Start () 
	{
		// Each sphere running this Start writes the same values, so the order between spheres does
		// not matter.
		myPanel.SetActive(false);
		maincam.enabled = true;
		viewercam.enabled = false;
		player.GetComponent<fps_char_rotation>().enabled = true;
		stepnext.SetActive(true);
		stepprevious.SetActive(true);
		maincam.fieldOfView = 60;
		maincamFOV = maincam.fieldOfView;
		targetscript1.viewerisOn = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = maincam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				if(hit.transform.name==name)
				{
					maincam.enabled = false;
					viewercam.enabled = true;
					stepnext.SetActive(false);
					stepprevious.SetActive(false);
					player.GetComponent<fps_char_rotation>().enabled = false;
					
				// The branch is picked by the name of the object this component sits on, so a
				// sphere with any other name swaps cameras but selects no exhibit.
				if(name=="sphere_casanova")
				{
				    targetscript.whichobject = 1;
                    targetscript1.viewerisOn = true;
					
					GameObject.Find("casanova").GetComponent<drag_object>().enabled = true;
			        GameObject.Find("casanova").GetComponent<rotate_object>().enabled = true;
					myPanel.SetActive(true);
				    // Zooms the viewer to a fixed field of view of 20 on every pick.
				    viewercam.fieldOfView = 20;
				    viewercamFOV = viewercam.fieldOfView;
	                // Both spheres stay hidden while viewing; r2_disable_viewercam shows them
	                // again on exit.
	                sphere_arlecchino.SetActive(false);
					sphere_casanova.SetActive(false);
					Debug.Log("sphere_arlecchino is off and sphere_casanova is Off");
				}
					
					if(name=="sphere_arlecchino")
				{
				    targetscript.whichobject = 2;
                    targetscript1.viewerisOn = true;
					
					GameObject.Find("arlecchino").GetComponent<drag_object>().enabled = true;
			        GameObject.Find("arlecchino").GetComponent<rotate_object>().enabled = true;
					myPanel.SetActive(true);
				    viewercam.fieldOfView = 20;
				    viewercamFOV = viewercam.fieldOfView;
					
					sphere_casanova.SetActive(false);
					sphere_arlecchino.SetActive(false);
					Debug.Log("sphere_arlecchino is off and sphere_casanova is Off");
				}
					
				}
		 	}
		}
	}
}
