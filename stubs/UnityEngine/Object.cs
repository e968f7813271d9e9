// A plain stand-in for the Unity engine: objects, components and transforms, with only the members
// that the museum's scripts and their host (the example, the tests) call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void DontDestroyOnLoad (Object target)
		{
			// Only a GameObject is accepted here, and a component throws InvalidCastException;
			// Unity also accepts a component and keeps that component's GameObject.
			Engine.kept.Add ((GameObject)target);
		}

		public static implicit operator bool (Object exists) { return !ReferenceEquals (exists, null); }
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !ReferenceEquals (a, b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only the flag changes, and no OnEnable or OnDisable is sent; Unity sends these when an
		/// object's active state changes.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			// as Unity's serializer does, public array fields start empty, never null
			foreach (var field in typeof (T).GetFields ())
				if (field.FieldType.IsArray && field.GetValue (component) == null)
					field.SetValue (component, Array.CreateInstance (field.FieldType.GetElementType (), 0));
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }

		public static GameObject Find (string name) { return Engine.Active ().FirstOrDefault (o => o.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// A tag that no object carries gives an empty array here, and FindGameObjectWithTag gives
		/// null; Unity throws for a tag that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Active ().Where (o => o.tag == tag).ToArray (); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }

		// a new parent keeps the world position and rotation, as in Unity
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform = value;
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler (eulers); }
	}
}
