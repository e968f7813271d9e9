/*
 * Each frame snaps this object's pose to one of two transforms, chosen by viewerisOn, and sets its
 * parent to match.
 */
using System;
using UnityEngine;

[Serializable]
public class viewer : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
		if (viewerisOn)
		{
			transform.parent = object_container.transform;
			transform.position = object_container.transform.position;
			transform.rotation = object_container.transform.rotation;
		}
		// When off, it is unparented and returned to origin's pose.
		if (!viewerisOn)
		{
			transform.parent = null;
			transform.position = origin.transform.position;
			transform.rotation = origin.transform.rotation;
		}
	}

	public void Main()
	{
    }

	public bool viewerisOn;

	public Transform object_container;

	public Transform origin;

	public bool iamOnViewer;
}
