/*
 * Clicking this object's collider shows both metadata spheres and hides the small panel.
 */
using UnityEngine;

[System.Serializable]
public class manage_metadata : MonoBehaviour
{
	public GameObject MySphere1;
	public GameObject MySphere2;
	public GameObject myLittlePanel1;
	
	void OnMouseDown(){
	   MySphere1.SetActive(true);
	   MySphere2.SetActive(true);
	   
	myLittlePanel1.SetActive(false);
	}
}
