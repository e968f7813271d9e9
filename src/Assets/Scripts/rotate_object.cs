/*
 * Left-button rotation: the raycast on the press frame sets hitsth only when the hit transform's
 * name equals this object's name, and isrotating lasts until release. While both hold, OnMouseDrag
 * (called from Update) disables the player's fps_char_rotation component and turns
 * object_container.
 */
using UnityEngine;

[System.Serializable]
public class rotate_object : MonoBehaviour
{
	public Camera viewercam;
	
	public Vector3 mypos;
	public bool isrotating;
	public bool hitsth;
	public float speed = 0.1f;
	public GameObject player;
	
	public Transform object_container;

	void Update()
	   {
	   
	   if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit= new RaycastHit();
	        Ray ray = viewercam.ScreenPointToRay(Input.mousePosition);
		
          	if (Physics.Raycast(ray,out hit))
		 	{
				if(hit.transform.name==name)
					hitsth=true;
				else
					hitsth=false;
		 	}
		        else
				hitsth=false;
	
	   isrotating=true;
		}
	if (Input.GetMouseButtonUp(0))
	
	   isrotating=false;
	
	OnMouseDrag();
	}
	
   void OnMouseDrag()
   {
   
   if (isrotating==true && hitsth==true)
    {
	player.GetComponent<fps_char_rotation>().enabled = false;
	// Only the sign of each axis matters. The container turns 40 degrees per second against the
	// mouse direction, scaled by Time.deltaTime, so at 60 fps that is about 0.67 degrees per
	// frame.
	if (Input.GetAxis("Mouse X")<0)
	 object_container.Rotate(new Vector3(0,40*Time.deltaTime,0));
	if (Input.GetAxis("Mouse X")>0)
	 object_container.Rotate(new Vector3(0,-40*Time.deltaTime,0));
	
	if (Input.GetAxis("Mouse Y")<0)
	 object_container.Rotate(new Vector3(40*Time.deltaTime,0,0));
	if (Input.GetAxis("Mouse Y")>0)
	 object_container.Rotate(new Vector3(-40*Time.deltaTime,0,0));
	
	}
 }
}
