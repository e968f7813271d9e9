/*
 * Clicking this object's collider sets returnClicked on the linked object_clicked, which leaves
 * the viewer on its next Update. The click also copies the origin's position and rotation onto the
 * object container straight away.
 */
using UnityEngine;

[System.Serializable]
public class @return : MonoBehaviour
{
	public object_clicked targetscript1;
	public GameObject MyObjectContainerOrigin;
	public GameObject MyObjectContainer;

void OnMouseDown()
	{
	targetscript1.returnClicked = true;
	
	//call our container to reposition
	MyObjectContainer.transform.position = MyObjectContainerOrigin.transform.position;
	MyObjectContainer.transform.rotation = MyObjectContainerOrigin.transform.rotation;
	
	}
	void Main() {
	   MyObjectContainerOrigin = GameObject.Find("object_container_origin");
       MyObjectContainer = GameObject.Find("object_container");
	}
}
