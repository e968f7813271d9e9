/*
 * Clicking this object's collider shows the assigned quit menu, the reverse of disablequitmenu.
 */
using UnityEngine;

[System.Serializable]
public class enableQuitMenu : MonoBehaviour
{
    public GameObject quitmenu;

    void OnMouseDown () {
      quitmenu.SetActive(true);
    }
	
    void Main () {
       quitmenu = GameObject.FindGameObjectWithTag("quitmenu");
	}
}
