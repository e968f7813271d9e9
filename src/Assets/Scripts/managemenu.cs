/*
 * Start hides menu. Each Update then activates it while Left Control and Q are both held and
 * menuison is false. When menuison is true, the menu is hidden and the flag cleared.
 */
using UnityEngine;

[System.Serializable]
public class managemenu : MonoBehaviour
{
   	public GameObject menu;
	public bool menuison;

    void Start()
	 {
	   menu.SetActive(false);
	   menuison=false;
	  }

	// Update is called once per frame
	  void Update()
	  {
		
		  if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.Q) && !menuison)
	   		 menu.SetActive(true);
	 
	      if (menuison)
	   		 {menu.SetActive(false);
			 menuison=false;}
		}
		
    void Main () {
       menu = GameObject.FindGameObjectWithTag("menu");
	}
}
