/*
 * LoadLevel replaces the current scene with the scene named MainMenu in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class load_MainMenu : MonoBehaviour
{
	 public void LoadLevel () {
       SceneManager.LoadScene("MainMenu");
	 }
}
