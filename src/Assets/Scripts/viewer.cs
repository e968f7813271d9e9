using System;
using UnityEngine;

[Serializable]
public class viewer : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool turnedOn = this.viewerisOn == true;
		if (turnedOn)
		{
			base.transform.parent = this.object_container.transform;
			base.transform.position = this.object_container.transform.position;
			base.transform.rotation = this.object_container.transform.rotation;
		}
		bool turnedOff = !this.viewerisOn;
		if (turnedOff)
		{
			base.transform.parent = null;
			base.transform.position = this.origin.transform.position;
			base.transform.rotation = this.origin.transform.rotation;
		}
	}

	public virtual void Main()
	{
    }

	public bool viewerisOn;

	public Transform object_container;

	public Transform origin;

	public bool iamOnViewer;
}
