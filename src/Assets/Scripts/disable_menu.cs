/*
 * Clicking this object's collider sets menuison to true on the linked managemenu script.
 */
using UnityEngine;

[System.Serializable]
public class disable_menu : MonoBehaviour
{
	public Transform Manage_menu;
	public managemenu targetscript;

	void OnMouseDown(){
	  targetscript.menuison = true;
	}
}
