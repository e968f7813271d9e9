/*
 * Lets a click on this object move the player to it. Update raycasts on mouse press and release,
 * and only a release that follows a press on the same object calls StartLerping, which records the
 * start and end points. FixedUpdate then moves the player toward the end point over
 * timeTakenDuringLerp seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class step_clicked : MonoBehaviour
{
	public void StartLerping()
	{
        isLerping = true;
        timeStartedLerping = Time.time;
        myposx = transform.position.x;
        myposz = transform.position.z;
        playerposy = playerobject.transform.position.y;
        startPosition = playerobject.transform.position;
        // The target keeps the player's height and takes only this object's x and z: a player at
        // (0,2,0) and a step at (4,0,3) give (4,2,3).
        endPosition = new Vector3(myposx, playerposy, myposz);
        isclicked = false;
    }

	public void Update()
	{
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit pressHit = default(RaycastHit);
            Ray pressRay = maincam.ScreenPointToRay(Input.mousePosition);
            // The hit is matched by name, so any object sharing this name also counts.
            if (Physics.Raycast(pressRay, out pressHit) && pressHit.transform.name == name)
            {
                isclicked = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit releaseHit = default(RaycastHit);
            Ray releaseRay = maincam.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(releaseRay, out releaseHit) && releaseHit.transform.name == name && isclicked == true)
            {
                StartLerping();
            }
        }
    }

	public void FixedUpdate()
	{
        if (isLerping)
        {
            float elapsed = Time.time - timeStartedLerping;
            // With the default of 1 second, 0.5 seconds elapsed gives 0.5, halfway along.
            float fraction = elapsed / timeTakenDuringLerp;
            playerobject.transform.position = Vector3.Lerp(startPosition, endPosition, fraction);
            // Lerp clamps fractions past 1, so the player ends exactly at the target before
            // lerping stops.
            if (fraction >= 1f)
            {
                isLerping = false;
            }
        }
    }

	public void Start()
	{
		isclicked = false;
	}

	public void Main()
	{
        playerobject = GameObject.FindGameObjectWithTag("Player");
    }

	public step_clicked()
	{
        timeTakenDuringLerp = 1f;
        GrabSth = Vector2.zero;
        CursorMode = CursorMode.Auto;
    }

	public Camera maincam;

	public GameObject playerobject;

	public float playerposy;

	public float myposx;

	public float myposz;

	public float timeTakenDuringLerp;

	public float distanceToMove;

	private bool isLerping;

	private Vector3 startPosition;

	private Vector3 endPosition;

	private float timeStartedLerping;

	public bool isclicked;

	public Texture2D StepsText;

	public Vector2 GrabSth;

	public CursorMode CursorMode;
}
