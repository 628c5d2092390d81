// A plain stand-in for the Unity engine's physics: gravity, a flat ground whose top is y 0,
// impulses, box triggers and a downward raycast.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Impulse
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float mass = 1f;

		internal bool m_Grounded;

		/// <summary>
		/// The mode is ignored, and every force is applied as an impulse divided by mass.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += new Vector3(force.x / mass, force.y / mass, force.z / mass);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;

		/// <summary>
		/// The edge of the box, whose centre is the object's position.
		/// </summary>
		public float size = 1f;
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public static class Physics
	{
		private const float m_Gravity = 9.81f;

		private static List<KeyValuePair<Collider, Collider>> s_Overlaps = new List<KeyValuePair<Collider, Collider>>();

		/// <summary>
		/// No collider is tested here, unlike Unity. Any downward ray hits the ground at distance
		/// origin.y, and any other ray misses.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			if (direction.y >= 0f)
			{
				return false;
			}
			hitInfo.distance = origin.y;
			return true;
		}

		internal static void Reset()
		{
			s_Overlaps.Clear();
		}

		internal static void Step()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject gameObject in Engine.s_Objects.ToArray())
			{
				Collider collider = gameObject.GetComponent<Collider>();
				if (collider != null)
				{
					colliders.Add(collider);
				}
			}
			// Only the first solid collider without a Rigidbody counts as ground. It is a flat
			// plane at y 0 wherever it stands, unlike Unity's collision against real shapes.
			Collider ground = colliders.Find(collider => !collider.isTrigger && collider.rigidbody == null);
			List<KeyValuePair<Collider, Collider>> overlaps = new List<KeyValuePair<Collider, Collider>>();
			foreach (Collider body in colliders)
			{
				if (body.isTrigger || body.rigidbody == null)
				{
					continue;
				}
				Move(body, ground);
				foreach (Collider trigger in colliders)
				{
					if (trigger.isTrigger && Overlap(body.transform.position.x, trigger.transform.position.x, body.size + trigger.size) && Overlap(body.transform.position.y, trigger.transform.position.y, body.size + trigger.size))
					{
						overlaps.Add(new KeyValuePair<Collider, Collider>(body, trigger));
					}
				}
			}
			foreach (KeyValuePair<Collider, Collider> overlap in overlaps)
			{
				Engine.Send(overlap.Value.gameObject, s_Overlaps.Contains(overlap) ? "OnTriggerStay" : "OnTriggerEnter", overlap.Key);
			}
			foreach (KeyValuePair<Collider, Collider> overlap in s_Overlaps)
			{
				if (!overlaps.Contains(overlap))
				{
					Engine.Send(overlap.Value.gameObject, "OnTriggerExit", overlap.Key);
				}
			}
			s_Overlaps = overlaps;
		}

		private static bool Overlap(float a, float b, float sizes)
		{
			return Mathf.Abs(a - b) < sizes / 2f;
		}

		private static void Move(Collider body, Collider ground)
		{
			Rigidbody rigidbody = body.rigidbody;
			Transform transform = body.transform;
			bool wasGrounded = rigidbody.m_Grounded;
			if (!wasGrounded || rigidbody.velocity.y > 0f)
			{
				rigidbody.velocity.y -= m_Gravity * Time.deltaTime;
			}
			Vector3 velocity = rigidbody.velocity;
			transform.position += new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, velocity.z * Time.deltaTime);
			float half = body.size / 2f;
			rigidbody.m_Grounded = transform.position.y <= half && velocity.y <= 0f;
			if (rigidbody.m_Grounded)
			{
				transform.position.y = half;
				rigidbody.velocity = Vector3.zero;
			}
			if (rigidbody.m_Grounded != wasGrounded)
			{
				Engine.Send(body.gameObject, wasGrounded ? "OnCollisionExit" : "OnCollisionEnter", new Collision { collider = ground });
			}
		}
	}
}
