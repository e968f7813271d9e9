/*
 * Each frame, scrolling the mouse wheel forward narrows the viewer camera's field of view by one
 * degree and scrolling backward widens it by one, within the minFOV and maxFOV range.
 */
using UnityEngine;

[System.Serializable]
public class cam_zoom1 : MonoBehaviour
{
	public float normal; 
	public Camera viewercam;
	public float viewercamFOV; 
	public float maxFOV; 
	public float minFOV; 
	    
	void Update()
	{
		viewercamFOV = viewercam.fieldOfView;
		normal = viewercamFOV/2;
		
       // The limit is checked against the value read before the step, so with minFOV 20 a view of
       // 20.5 still steps down to 19.5.
       if (Input.GetAxis("Mouse ScrollWheel") > 0 && viewercam.fieldOfView>=normal && viewercamFOV>minFOV) // forward
          viewercam.fieldOfView = viewercam.fieldOfView-1;
           
   	   if (Input.GetAxis("Mouse ScrollWheel") < 0 && viewercam.fieldOfView>=normal && viewercamFOV<maxFOV) // backward
          viewercam.fieldOfView = viewercam.fieldOfView+1;		
	}
}
