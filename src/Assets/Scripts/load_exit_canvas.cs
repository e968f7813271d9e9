/*
 * Hides the exit canvas at start. Then, on each left click, it casts a ray from the main camera
 * through the cursor and shows the canvas when the nearest hit is named like this object.
 */
using UnityEngine;

[System.Serializable]
public class load_exit_canvas : MonoBehaviour
{
	public GameObject exitCanvas;
	public Camera maincam;
	
	// Use this for initialization
	void Start () {
		exitCanvas.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = maincam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				// The check compares names, not references, so any hit object with the same name
				// also opens the canvas.
				if(hit.transform.name==name)
				exitCanvas.SetActive (true);
		 	}
		}
	}
}
