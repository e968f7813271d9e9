/*
 * Records the active scene's build index at start. LoadLevel loads build index 3 from scenes 0, 1
 * or 2, and does nothing from any other index. Only one branch can match because i does not
 * change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class load_room3 : MonoBehaviour
{
	 
	public int i;

    void Start () {
      i = SceneManager.GetActiveScene().buildIndex;
      
    }

	 public void LoadLevel () {

	    if (i==1)
		   SceneManager.LoadScene(i+2);
	    if (i==2)
		   SceneManager.LoadScene(i+1);
	    if (i==0)
		   SceneManager.LoadScene(i+3);
		 
	 }
}
