/*
 * Clicking this object's collider hides the assigned exit canvas; Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class disable_exit_canvas : MonoBehaviour
{
	public GameObject exitCanvas;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown(){
		exitCanvas.SetActive (false);
	}
}
