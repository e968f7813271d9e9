/*
 * At scene start, turns the viewer camera off and the main camera on and shows the next and
 * previous step controls, so the scene opens in the walking view.
 */
using UnityEngine;

[System.Serializable]
public class disable_viewercam_start : MonoBehaviour
{
    public Camera viewercam;
    public Camera maincam;
    public GameObject stepnext;
    public GameObject stepprevious;

    void Start () {
       viewercam.enabled = false;
       maincam.enabled = true;
       stepnext.SetActive(true);
       stepprevious.SetActive(true);
    }
}
