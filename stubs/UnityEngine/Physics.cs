// Stand-in for the Unity engine's physics and scene services (UnityEngine): sphere colliders and
// ray casts, the character controller, rigid bodies, a flat terrain and the cameras.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A collider: a sphere at its transform, with a radius of half the largest scale.
	/// </summary>
	public class Collider : Behaviour
	{
		internal float radius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return 0.5f * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	/// <summary>
	/// A collider shaped by a mesh; it hits as the sphere does.
	/// </summary>
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	/// <summary>
	/// Moves a character on flat ground.
	/// </summary>
	public class CharacterController : Collider
	{
		/// <summary>
		/// Moves by the horizontal part of speed for this frame.
		/// </summary>
		public bool SimpleMove(Vector3 speed)
		{
			transform.position = transform.position + new Vector3(speed.x, 0f, speed.z) * Time.deltaTime;
			return true;
		}
	}

	/// <summary>
	/// A body pushed by forces: each AddForce adds force times the 0.02 s physics step to velocity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	/// <summary>
	/// What a ray hit.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	/// <summary>
	/// Ray casts against the enabled colliders of active objects.
	/// </summary>
	public static class Physics
	{
		/// <summary>
		/// The nearest collider along the ray within maxDistance; one that holds the origin is
		/// not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (GameObject go in Engine.live)
			{
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled || !go.activeInHierarchy)
					{
						continue;
					}
					Vector3 toCenter = go.transform.position - origin;
					float r = col.radius, along = Vector3.Dot(toCenter, d), off = toCenter.sqrMagnitude - along * along;
					if (toCenter.sqrMagnitude <= r * r || off > r * r)
					{
						continue;
					}
					float distance = along - (float)Math.Sqrt(r * r - off);
					if (distance >= 0f && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
					{
						hitInfo.collider = col;
						hitInfo.distance = distance;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// Flat ground at a height the host sets.
	/// </summary>
	public class Terrain : Behaviour
	{
		public float height;

		public static Terrain activeTerrain
		{
			get
			{
				foreach (GameObject go in Engine.live)
				{
					Terrain t = go.GetComponent<Terrain>();
					if (t != null && t.enabled && go.activeInHierarchy)
					{
						return t;
					}
				}
				return null;
			}
		}

		public float SampleHeight(Vector3 worldPosition)
		{
			return height;
		}
	}

	/// <summary>
	/// A camera; main is the enabled one on an active object tagged MainCamera.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.live)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy && go.CompareTag("MainCamera"))
					{
						return c;
					}
				}
				return null;
			}
		}
	}
}
