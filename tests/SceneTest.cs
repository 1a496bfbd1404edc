using System;
using System.IO;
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
}
