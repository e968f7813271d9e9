/*
 * Clicking this object leaves the close-up viewer in the two-exhibit room. It switches back to the
 * main camera, turns mouse-look back on, shows the step controls, sets the main field of view to
 * 60 and puts the object container back on its origin pose. whichobject, written by
 * r2_sphere_clicked, then picks the exhibit to shut down: it clears that exhibit's viewer flag,
 * hides its panel, disables its drag and rotate components and shows both selection spheres again.
 */
using UnityEngine;

[System.Serializable]
public class r2_disable_viewercam : MonoBehaviour
{ 
       /// <summary>
       /// 1 after sphere_casanova was picked and 2 after sphere_arlecchino was picked; any other
       /// value runs only the shared reset.
       /// </summary>
       public int whichobject;
       public GameObject myobject1;
       public GameObject myobject2;


    public GameObject panel1;
    public GameObject panel2;

    public Camera maincam;
    public Camera viewercam;


    public GameObject stepnext;
    public GameObject stepprevious;


    public float maincamFOV;
    public GameObject player;

    public Transform viewer;
    /// <summary>
    /// r2_sphere_clicked sets viewerisOn on a single viewer for both picks; which one this clears
    /// depends on how these fields are assigned.
    /// </summary>
    public viewer targetscript1;
	public viewer targetscript2;
    public Transform object_container;
    public Transform object_container_origin;
    
	
	public GameObject sphere_arlecchino;
	public GameObject sphere_casanova;
	

    void OnMouseDown () {
       viewercam.enabled = false;
       maincam.enabled = true;
		player.GetComponent<fps_char_rotation>().enabled = true;
        stepnext.SetActive(true);
        stepprevious.SetActive(true);
		
		maincam.fieldOfView = 60;
		maincamFOV = maincam.fieldOfView;

        // set the object container back in its origin
		object_container.transform.position=object_container_origin.transform.position;
       	object_container.transform.rotation=object_container_origin.transform.rotation;

		if (whichobject==1){
			targetscript1.viewerisOn = false;
        	panel1.SetActive(false);
			
			// Looked up by name on every click; Find returns null when no active object has that
			// name, and GetComponent would then throw.
			GameObject.Find("casanova").GetComponent<drag_object>().enabled = false;
			GameObject.Find("casanova").GetComponent<rotate_object>().enabled = false;
			// Both spheres come back so either exhibit can be picked again; r2_sphere_clicked
			// hides them on entry.
			sphere_arlecchino.SetActive(true);
			sphere_casanova.SetActive(true);
			Debug.Log("sphere_arlecchino is on and sphere_casanova is on");
        }


		if (whichobject==2){
			targetscript2.viewerisOn = false;
        	panel2.SetActive(false);
			GameObject.Find("arlecchino").GetComponent<drag_object>().enabled = false;
			GameObject.Find("arlecchino").GetComponent<rotate_object>().enabled = false;
			sphere_casanova.SetActive(true);
			sphere_arlecchino.SetActive(true);
			Debug.Log("sphere_arlecchino is on and sphere_casanova is on");
        }
    }
}
