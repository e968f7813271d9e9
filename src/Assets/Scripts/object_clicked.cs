/*
 * Switches between the walking view and a close-up viewer for one exhibit. Start sets up the
 * walking view and collects every object tagged CHO, noting this one's place in that array. A left
 * click whose main-camera ray hits myObject by name swaps to the viewer camera at field of view 10
 * and, on first entry, shows the panel and freezes mouse-look and the steps. It also hides the
 * other CHOs and the door. When the return component sets returnClicked, the next Update undoes
 * all of this.
 */
using UnityEngine;

[System.Serializable]
public class object_clicked : MonoBehaviour
{
	public GameObject myObject; 
	public GameObject myPanel;

	public Camera viewercam;
	public Camera maincam;
	public GameObject viewercamObj;
	public GameObject maincamObj;
	public float viewercamFOV;
	
	/// <summary>
	/// True while in the viewer; it limits the entry setup to once and enables the exit block in
	/// Update.
	/// </summary>
	public bool myPanelison;
	/// <summary>
	/// Set from the return component's click, then read and cleared in Update.
	/// </summary>
	public bool returnClicked;
    
	public viewer targetscript1;
	public GameObject player;
	public GameObject steps;
	
	public Load_MyText targetscript2;
	
	// edws gia na kanw disable to anaferomeno object
	
	public GameObject[] CHOsArray;
	/// <summary>
	/// This object's position in CHOsArray, kept visible while the others are hidden; it stays 0 if
	/// this object is not among the tagged results.
	/// </summary>
	public int MyIndex;
	public GameObject MyDoor;
	
	
	// Use this for initialization
	void Start () {
		viewercam.enabled=false;
		maincam.enabled=true;
		viewercamObj.SetActive(false);
		maincamObj.SetActive(true);
		myPanel.SetActive(false);
		myPanelison = false;
		player.GetComponent<fps_char_rotation>().enabled = true;
		steps.SetActive(true);

		// FindGameObjectsWithTag returns only active objects, so a CHO that is inactive at start
		// is left out of later hiding and showing.
		CHOsArray = GameObject.FindGameObjectsWithTag("CHO");
		for (int i = 0; i < CHOsArray.Length; i++)
		{
			if(CHOsArray[i].transform == transform)
			   MyIndex = i;

		}


	}
	
	// Update is called once per frame
	void Update () {
		
	
		
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = maincam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				if(hit.transform.name==myObject.name){
					
					maincam.enabled = false;
					viewercam.enabled = true;
					maincamObj.SetActive(false);
					viewercamObj.SetActive(true);
					// Every hit on the object resets the viewer field of view to 10, even while
					// already in the viewer.
					viewercam.fieldOfView=10;
					viewercamFOV=viewercam.fieldOfView;
					
					
					// Only the first hit runs this setup; later hits only refresh the cameras and
					// field of view.
					if (myPanelison==false)
					{
					  myPanel.SetActive (true);
					  myPanelison = true;


						player.GetComponent<fps_char_rotation>().enabled = false;
						steps.SetActive(false);

					    DeActivateCHOs();
					}
					targetscript1.viewerisOn = true;

				}
		 	}
		}
		
		if (myPanelison==true && returnClicked==true){
			
			viewercam.enabled = false;
			maincam.enabled = true;
			viewercamObj.SetActive(false);
			maincamObj.SetActive(true);
			myPanel.SetActive(false);
			myPanelison = false;
			returnClicked=false;
			targetscript1.viewerisOn = false;

			player.GetComponent<fps_char_rotation>().enabled = true;
			steps.SetActive(true);
			// Sets whichTex on the Load_MyText script back to 0 on leaving the viewer.
			targetscript2.whichTex = 0;
			ActivateCHOs();

		   
		}
		
	}

	/// <summary>
	/// Shows every CHO collected at Start, then the door.
	/// </summary>
	public void ActivateCHOs(){
			for (int i = 0; i < CHOsArray.Length; i++)
			{
				CHOsArray[i].SetActive(true);
				
			}
		
		 	MyDoor.SetActive(true);

	}
	/// <summary>
	/// Hides each CHO and sets this object's entry active again on every pass, so it ends visible;
	/// with an empty array nothing is touched but the door, which is hidden either way.
	/// </summary>
	public void DeActivateCHOs(){
			for (int i = 0; i < CHOsArray.Length; i++)
			{
				CHOsArray[i].SetActive(false);
				CHOsArray[MyIndex].SetActive(true);
			}

		 	MyDoor.SetActive(false);
	}

}
