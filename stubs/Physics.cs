// Stand-in for the engine (Unity 4 scripting API): bodies and colliders. No collision detection
// and no rotation: Host moves the bodies, and the host program says what touches what.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public RigidbodyConstraints constraints;
		public float mass = 1, drag, angularDrag = 0.05f;
		private Vector3 push, twist;

		/// <summary>Along the world axes: rotation is not simulated.</summary>
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			push = push + (mode == ForceMode.Force ? force * (1 / mass) : force);
		}

		/// <summary>Only adds to angularVelocity; nothing turns.</summary>
		public void AddRelativeTorque(float x, float y, float z)
		{
			twist = twist + new Vector3(x, y, z);
		}

		/// <summary>One fixed step: gravity, the forces added since the last one, drag, frozen axes.</summary>
		internal void Step(float dt)
		{
			velocity = (velocity + (push + new Vector3(0, -9.81f, 0)) * dt) * Math.Max(0, 1 - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			angularVelocity = angularVelocity + twist * (dt / mass);
			transform.position = transform.position + velocity * dt;
			push = twist = new Vector3(0, 0, 0);
		}
	}

	/// <summary>Hit where the host put it on the screen: screenRect is not the engine's.</summary>
	public class Collider : Component
	{
		public Rect screenRect;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return screenRect.Contains(ray.origin);
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit { }
}
