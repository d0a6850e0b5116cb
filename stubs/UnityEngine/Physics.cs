// Stand-in for Unity's physics types (Rigidbody, Collider, PhysicMaterial, Collision, Physics).
// Nothing is simulated: AddForce changes the velocity at once, and the host places the bodies and
// sends the trigger and collision messages itself.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool isKinematic;

		public Vector3 position
		{
			get => transform.position;
			set => transform.position = value;
		}

		public Quaternion rotation
		{
			get => transform.rotation;
			set => transform.rotation = value;
		}

		/// <summary>One physics step of the force on a body of mass 1; a kinematic body is not moved.</summary>
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	public class PhysicMaterial : Object
	{
		public float bounciness;
	}

	public class Collider : Component
	{
		public PhysicMaterial material = new PhysicMaterial();
	}

	public class Collision
	{
		/// <summary>For the host: the contact with the other collider.</summary>
		public Collision(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; }

		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2) => ignored.Contains((collider1, collider2));
	}
}
