/*
 * At start, moves this object to the X and Z of stepstart while keeping its own height; with
 * stepstart at (4, 0, -2) and this object at (0, 1.5, 0), it ends at (4, 1.5, -2).
 */
using UnityEngine;

[System.Serializable]
public class player_pos_start : MonoBehaviour
{
      public GameObject stepstart;
	  public float stepstartx;
      public float stepstartz;

	  void Start () {
      stepstartx=stepstart.transform.position.x;
      stepstartz=stepstart.transform.position.z;

      // position returns a struct copy, so each axis is edited on a copy and written back.
      var posx = transform.position;
      posx.x = stepstartx;
      transform.position = posx;
      var posz = transform.position;
      posz.z = stepstartz;
      transform.position = posz;
      
    }
}
