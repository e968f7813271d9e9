/*
 * Clicking this object's collider calls Application.Quit, which closes a built player and has no
 * effect in the editor.
 */
using UnityEngine;

[System.Serializable]
public class quitgame : MonoBehaviour
{

	 void OnMouseDown(){
		 Application.Quit();
	 }
}
