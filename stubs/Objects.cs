// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RequireComponent): no scene files exist, so GameObject.Find makes a
// blank object the first time a name is asked for. The frame loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>True while the object exists and is not destroyed, as `if (obj)` reads it.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>A GameObject goes at the end of the frame; a component goes at once.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Engine.destroyAtFrameEnd.Add(go);
			else if (obj is Component c)
				Engine.Remove(c);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		/// <summary>The object of that name; a blank one at the origin if there is none yet.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Lookup(name) ?? new GameObject(name);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>
		/// The first component of that type. A stand-in type that the object lacks is added blank,
		/// as the scene would hold it; a game script that the object lacks gives null.
		/// </summary>
		public Component GetComponent(Type type)
		{
			Component found = components.FirstOrDefault(type.IsInstanceOfType);
			if (found == null && type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract)
				found = AddComponent(type);
			return found;
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds what [RequireComponent] asks for first, then the component; Awake runs at once.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.m_Type0.IsInstanceOfType))
					AddComponent(required.m_Type0);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake", null);
			if (component is MonoBehaviour behaviour)
				Engine.startNextFrame.Add(behaviour);
			return component;
		}

		/// <summary>Calls the method of that name, whatever its access, on each component of the object.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			if (!Engine.Send(this, methodName, value))
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>The component's state, for the player's `show`.</summary>
		public override string ToString() { return GetType().Name; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public override string ToString() { return base.ToString() + (enabled ? " enabled" : " disabled"); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield now; the frame loop resumes it after its wait.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			if (coroutine.Advance())
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>Position, scale and angles; a parent adds its position and scale (no rotation).</summary>
	public sealed class Transform : Component
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		private Vector3 angles;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 offset = value - parent.position;
				Vector3 scale = parent.lossyScale;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		/// <summary>Degrees, each read back in 0..360 as the engine gives them.</summary>
		public Vector3 localEulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);
		}

		public Transform GetChild(int index) { return children[index]; }

		private static float Wrap(float degrees)
		{
			return degrees - 360f * (float)Math.Floor(degrees / 360f);
		}
	}
}
