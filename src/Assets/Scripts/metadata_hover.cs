/*
 * The first left click whose viewer-camera ray hits an object named like this one shows the
 * metadata panel and sets IamClicked. Nothing in this class clears the flag again, so later clicks
 * are ignored.
 */
using UnityEngine;

[System.Serializable]
public class metadata_hover : MonoBehaviour
{
	public GameObject myMetadataPanel;
	public Camera viewercam;
	
	public bool IamClicked;
	
	// Use this for initialization
	void Start () {
	IamClicked = false;
	
	}
	
	// Update is called once per frame
	void Update(){
		// A click is only tested while IamClicked is false, so the panel opens once.
		if (Input.GetMouseButtonDown(0) && IamClicked == false)
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = viewercam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				if(hit.transform.name==name){
				   Debug.Log("iam pressed");
				   myMetadataPanel.SetActive (true);

				IamClicked = true;
				}
		 	}
		}
		
	}
}
