/*
 * Records the active scene's build index at start; LoadLevel then loads the scene one index lower,
 * so from index 2 it loads index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class load_previous_scene : MonoBehaviour
{
    public int i;

    void Start () {
      i = SceneManager.GetActiveScene().buildIndex;
      
    }
	 public void LoadLevel () {
       SceneManager.LoadScene(i-1);
	 }
}
