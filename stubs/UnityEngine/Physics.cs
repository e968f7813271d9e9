// A plain stand-in for the Unity engine: cameras over a fixed 800 x 600 screen, box colliders and
// rays, and the plain components the museum's scripts hold. Nothing is drawn.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float width = 800, height = 600;
		public static Camera current;
		public float fieldOfView = 60;

		// the direction through a screen point, one unit deep along the camera's forward axis
		Vector3 Through (Vector3 screen)
		{
			float tan = (float)Math.Tan (fieldOfView * Math.PI / 360);
			return transform.rotation * new Vector3 ((2 * screen.x / width - 1) * tan * width / height, (2 * screen.y / height - 1) * tan, 1);
		}

		public Ray ScreenPointToRay (Vector3 screen) { return new Ray (transform.position, Through (screen)); }

		public Vector3 ScreenToWorldPoint (Vector3 screen) { return transform.position + Through (screen) * screen.z; }

		public Vector3 WorldToScreenPoint (Vector3 world)
		{
			Vector3 local = Quaternion.Inverse (transform.rotation) * (world - transform.position);
			float tan = (float)Math.Tan (fieldOfView * Math.PI / 360);
			return new Vector3 ((local.x / (local.z * tan * width / height) + 1) * width / 2, (local.y / (local.z * tan) + 1) * height / 2, local.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// the nearest box collider of an active object in front of the ray; a ray that starts inside a box does not meet it
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (GameObject candidate in Engine.Active ()) {
				BoxCollider box = candidate.GetComponent<BoxCollider> ();
				if (box == null)
					continue;
				float enter = float.MinValue, exit = float.MaxValue;
				Vector3 centre = candidate.transform.position;
				for (int axis = 0; axis < 3; axis++) {
					float o = Axis (ray.origin, axis), d = Axis (ray.direction, axis);
					float low = Axis (centre, axis) - Axis (box.size, axis) / 2, high = low + Axis (box.size, axis);
					if (d == 0) {
						if (o < low || o > high)
							exit = float.MinValue;
						continue;
					}
					float t1 = (low - o) / d, t2 = (high - o) / d;
					enter = Math.Max (enter, Math.Min (t1, t2));
					exit = Math.Min (exit, Math.Max (t1, t2));
				}
				if (enter < exit && enter >= 0 && enter < nearest) {
					nearest = enter;
					hitInfo.transform = candidate.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static float Axis (Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
