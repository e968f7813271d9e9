/*
 * Middle-button dragging: on press, a ray from viewercam sets hitme only if the hit transform's
 * name equals this object's name, and isdraging stays true until release. Update calls OnMouseDrag
 * every frame, which moves object_container while both flags hold.
 */
using UnityEngine;


[System.Serializable]
public class drag_object : MonoBehaviour
{
    public Transform object_container;
    public Camera viewercam;

    public bool hitme;
    public bool isdraging;
    public Vector3 myparentPos;

	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(2))
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = viewercam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				if(hit.transform.name==name)
					hitme=true;
				else
					hitme=false;
		 	}
		         else
				hitme=false;
	
	   isdraging=true;
		}
	if (Input.GetMouseButtonUp(2))
	
	   isdraging=false;
	
	OnMouseDrag();
	}
    
	void OnMouseDrag()
   {
   if (isdraging==true && hitme==true)
    {
    	// A z of 2 puts the target point 2 world units in front of viewercam under the cursor.
    	Vector3 myMousePos=new Vector3(Input.mousePosition.x,Input.mousePosition.y,2);
    	myparentPos= viewercam.ScreenToWorldPoint(myMousePos); 
  
  
    	object_container.transform.position = myparentPos;
     }
    }
}
