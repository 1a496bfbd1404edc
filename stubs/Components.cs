// Stand-in for the Unity engine's built-in components that the scripts use. Physics is not
// simulated: a Rigidbody2D keeps its centre of mass and the torque added, a WheelJoint2D keeps its
// motor, and triggers come from the host. Sound and particles keep whether they play, and draw or
// sound nothing. A renderer's bounds are a 1x1 box around its object, times its scale.
namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 centerOfMass { get; set; }
		public float totalTorque { get; private set; }

		public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force) { totalTorque += torque; }

		public override string ToString() { return base.ToString() + " centre of mass " + centerOfMass + " torque " + totalTorque; }
	}

	public struct JointMotor2D
	{
		public float motorSpeed { get; set; }
	}

	public class WheelJoint2D : Behaviour
	{
		public JointMotor2D motor { get; set; }

		public override string ToString() { return base.ToString() + " motor speed " + motor.motorSpeed; }
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class CircleCollider2D : Collider2D { }

	public class BoxCollider : Component { }

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }

		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

		public override string ToString() { return base.ToString() + " sorting order " + sortingOrder; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public override string ToString() { return base.ToString() + (isPlaying ? " playing" : " stopped"); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public override string ToString() { return base.ToString() + (isPlaying ? " playing" : " stopped"); }
	}

	/// <summary>Maps a 1024x768 screen at 100 pixels a unit, its centre on the camera's x and y.</summary>
	public class Camera : Behaviour
	{
		/// <summary>The object "Main Camera", made blank at (0, 0, -10) the first time.</summary>
		public static Camera main
		{
			get
			{
				GameObject camera = Engine.Lookup("Main Camera");
				if (camera == null)
				{
					camera = new GameObject("Main Camera");
					camera.transform.position = new Vector3(0f, 0f, -10f);
				}
				return camera.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - 512f) / 100f, eye.y + (position.y - 384f) / 100f, eye.z + position.z);
		}
	}
}
