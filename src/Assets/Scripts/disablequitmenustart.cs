/*
 * Hides the assigned quit menu as soon as the scene starts; Update is empty.
 */
using UnityEngine;

[System.Serializable]
public class disablequitmenustart : MonoBehaviour
{
    public GameObject quitmenu;

    void Start () {
      quitmenu.SetActive(false);
    }
	
	void Update(){
	}
    void Main () {
       quitmenu = GameObject.FindGameObjectWithTag("quitmenu");
	}
}
