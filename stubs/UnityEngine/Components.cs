// A plain stand-in for the Unity engine: the built-in components that the game's scripts use. No rendering, no physics beyond moving by velocity.
namespace UnityEngine
{
	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce (Vector3 force, ForceMode mode)
		{
			velocity += force;
		}

		public void AddTorque (Vector3 torque, ForceMode mode)
		{
			angularVelocity += torque;
		}

		void FixedUpdate ()
		{
			transform.position += velocity * Time.deltaTime;
			if (angularVelocity.magnitude > 0)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * Time.deltaTime, angularVelocity) * transform.rotation;
			velocity = velocity * System.Math.Max(0, 1 - drag * Time.deltaTime);
			angularVelocity = angularVelocity * System.Math.Max(0, 1 - angularDrag * Time.deltaTime);
		}
	}

	public class Camera : Behaviour
	{
		const float screenWidth = 800, screenHeight = 480;

		/// <summary>
		/// Throws when no active object is tagged MainCamera, where Unity's Camera.main gives null.
		/// </summary>
		public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>(); } }

		public Vector3 ScreenToViewportPoint (Vector3 position)
		{
			// Divides by a fixed 800 by 480 screen instead of the camera's real pixel size.
			return new Vector3(position.x / screenWidth, position.y / screenHeight, position.z);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float clipLength = 0.3f;
		float endTime = -1;
		public bool isPlaying { get { return Time.time < endTime; } }

		public void Play ()
		{
			endTime = Time.time + clipLength;
		}
	}

	public class Animation : Behaviour
	{
		public string playing { get; private set; }

		public void Play (string animation)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class Animator : Behaviour
	{
	}
}
