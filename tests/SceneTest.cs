using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Game state is static (GameManager, the scene, PlayerPrefs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a new run: an empty scene at frame 0, no preferences, GameManager's members
/// cleared, and the console captured so that a test can read what the scripts printed.
/// </summary>
public abstract class SceneTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		foreach (FieldInfo field in typeof(GameManager).GetFields())
			field.SetValue(GameManager.Instance, Activator.CreateInstance(field.FieldType));
		Console.SetOut(output);
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	protected static GameManager Game { get { return GameManager.Instance; } }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static T Add<T>(string name) where T : Component { return GameObject.Find(name).AddComponent<T>(); }

	protected static Vector3 Scale(string name) { return GameObject.Find(name).transform.localScale; }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<tk2dTextMesh>().text; }

	protected static bool Button(string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }

	protected static Vector3 Position(string name) { return GameObject.Find(name).transform.position; }

	protected static void Place(string name, float x, float y) { GameObject.Find(name).transform.position = new Vector3(x, y, 0f); }

	/// <summary>The ads shown so far, in order.</summary>
	protected string[] AdsShown()
	{
		return Output.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("Ad:") && line.EndsWith("shown")).ToArray();
	}

	/// <summary>The Engine as the levels hold it: four wheel joints, the car script and its centre of mass.</summary>
	protected static T Train<T>() where T : MonoBehaviour
	{
		GameObject engine = GameObject.Find("Engine");
		for (int i = 0; i < 4; i++)
			engine.AddComponent<WheelJoint2D>();
		T car = engine.AddComponent<T>();
		typeof(T).GetField("centerOfMass").SetValue(car, GameObject.Find("COM").transform);
		return car;
	}

	protected static float[] MotorSpeeds()
	{
		return GameObject.Find("Engine").GetComponents<WheelJoint2D>().Select(joint => joint.motor.motorSpeed).ToArray();
	}
}
