/*
 * Clicking this object's collider hides the quit menu assigned in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class disablequitmenu : MonoBehaviour
{
    public GameObject quitmenu;

    void OnMouseDown () {
      quitmenu.SetActive(false);
    }
	
    void Main () {
       quitmenu = GameObject.FindGameObjectWithTag("quitmenu");
	}
}
