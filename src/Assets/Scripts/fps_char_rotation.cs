/*
 * Turns this object with the mouse while the left button is held. Horizontal motion changes yaw,
 * and vertical motion builds up a pitch clamped between minimumY and maximumY. Only the MouseXAndY
 * mode does anything. Each frame it first copies the isclicked flags from stepsArray into
 * stepClicked. Start freezes any Rigidbody's rotation so physics does not turn the body against
 * these angles. Viewer scripts disable this component to stop mouse-look.
 */
using UnityEngine;

[System.Serializable]
public class fps_char_rotation : MonoBehaviour
{
	public enum RotationAxes {
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}
	
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 3f;
	public float sensitivityY = 3f;
	
    public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -15f;
	public float maximumY = 30f;
	public float rotationY = 0f;

    public Camera maincam;
    public GameObject[] stepsArray;
    public bool stepClicked;
    public int i;
	
	/// <summary>
	/// Each pass overwrites stepClicked, so it ends up holding the last element's flag, and an
	/// empty array leaves it unchanged; every element needs a step_clicked component.
	/// </summary>
	void CheckArray(){
     for(i=0;i<stepsArray.Length;i++)
       stepClicked= stepsArray[i].GetComponent<step_clicked>().isclicked;
	}
	void Update ()
	{
        CheckArray();
		if (Input.GetMouseButton(0))
		if (axes == RotationAxes.MouseXAndY)
		{
			// Yaw starts from the current local Y angle and subtracts, so a mouse X of +1 with
			// sensitivity 3 lowers yaw by 3 degrees.
			float rotationX = transform.localEulerAngles.y - Input.GetAxis("Mouse X") * sensitivityX;
			
			// Pitch is kept in rotationY rather than read back from the transform, so the clamp
			// acts on a signed value: with limits -15 to 30, a push to 40 is stored as 30.
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localEulerAngles = new Vector3(rotationY, rotationX, 0);
		}
	}
	
	void Start ()
	{
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
}
