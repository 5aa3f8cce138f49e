// Engine stand-in: the built-in components that src/ uses. No renderer and no physics engine:
// a Rigidbody only moves its object by its velocity and its wheels' torques; collisions and triggers are delivered by the host.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public Material[] materials = { new Material() };
	}
	public class MeshRenderer : Renderer { }

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1f, drag;
		public bool useGravity = true;
		bool kinematic;
		/// <summary>A body made kinematic stops: it loses its velocity and angular velocity, as in the engine.</summary>
		public bool isKinematic { get { return kinematic; } set { kinematic = value; if (value) velocity = angularVelocity = Vector3.zero; } }

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force : force / Mathf.Max(mass, 0.0001f);
		}
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			angularVelocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? torque : torque / Mathf.Max(mass, 0.0001f);
		}
		/// <summary>Moves the object by its velocity; its wheels push it forward, brake it and turn it. The only physics the stand-in does.</summary>
		internal void Integrate(float dt)
		{
			if (isKinematic || !gameObject.activeInHierarchy) return;
			float motor = 0f, brake = 0f, steer = 0f;
			foreach (WheelCollider w in GetComponentsInChildren<WheelCollider>()) { motor += w.motorTorque; brake += w.brakeTorque; if (w.steerAngle != 0f) steer = w.steerAngle; }
			velocity += transform.forward * (motor * 0.05f * dt);
			if (brake > 0f) velocity *= Mathf.Clamp01(1f - brake * 0.01f * dt);
			transform.Rotate(0f, steer * Vector3.Dot(velocity, transform.forward) * 0.1f * dt, 0f);
			transform.position += velocity * dt;
			if (drag > 0f) velocity *= Mathf.Clamp01(1f - drag * dt);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public class CapsuleCollider : Collider { public Vector3 center; }

	/// <summary>Holds what the car's script asks of a wheel; rpm follows the motor torque since nothing simulates the tyre.</summary>
	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle;
		public float rpm { get { return brakeTorque > 0f ? 0f : motorTorque; } }
	}

	public struct ContactPoint { public Vector3 point; }

	/// <summary>A collision as the host delivers it: the other collider, the contact point and the speed of impact.</summary>
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct JointLimits { public float min, max; }
	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor, connectedAnchor;
		public JointLimits limits;
		public bool useLimits;
	}

	public class Camera : Behaviour { public float depth; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, playOnAwake = true;
		public void Play()
		{
			Engine.Log("[sound] " + (clip == null ? "-" : clip.name));
		}
		public void Stop() { }
		public void Pause() { }
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
		public void SetFloat(string name, float value) { }
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	/// <summary>A flat ground at height 0 until the host sets another.</summary>
	public class Terrain : Behaviour
	{
		public static Terrain activeTerrain = new Terrain();
		public float height;
		public float SampleHeight(Vector3 worldPosition) { return height; }
	}
}
