// Stand-in for the Unity engine's frame loop, with the few members a host (the player, the tests)
// needs to drive the scripts: run frames, load a level, hand in the pointer, an axis or a trigger
// hit, and show an object or the saved preferences. A frame is 0.02 s of game time, counted in
// whole frames; an exception thrown by a script callback is printed and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		internal int resumeFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
		internal bool Advance()
		{
			try
			{
				if (!routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Engine.Report(e, owner, "coroutine");
				return false;
			}
			resumeFrame = Engine.frame + (routine.Current is WaitForSeconds wait ? wait.frames : 1);
			return true;
		}
	}

	public static class Engine
	{
		public const float FrameTime = 0.02f;

		internal static int frame;
		internal static int levelToLoad = -1;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> startNextFrame = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> destroyAtFrameEnd = new List<GameObject>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Plays that many seconds of frames.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
				Step();
		}

		/// <summary>
		/// One frame: Start for each behaviour added since the last frame, then FixedUpdate, Update,
		/// the coroutines whose wait is over, the Destroy requests and a pending level load.
		/// </summary>
		public static void Step()
		{
			MonoBehaviour[] starting = startNextFrame.ToArray();
			startNextFrame.Clear();
			foreach (MonoBehaviour behaviour in starting.Where(b => !b.destroyed))
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			frame++;
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray())
					if (behaviour.started && behaviour.enabled && !behaviour.destroyed)
						Call(behaviour, message, null);
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (coroutine.resumeFrame <= frame && coroutines.Contains(coroutine) && !coroutine.Advance())
					coroutines.Remove(coroutine);
			foreach (GameObject go in destroyAtFrameEnd.ToArray())
				DestroyNow(go);
			destroyAtFrameEnd.Clear();
			if (levelToLoad >= 0)
				Load(levelToLoad);
		}

		/// <summary>Application.LoadLevel now: the scene is emptied and the level is the loaded one.</summary>
		public static void Load(int index)
		{
			Clear();
			Application.loadedLevel = index;
			Console.WriteLine("Loaded level " + index + " " + Application.loadedLevelName);
		}

		/// <summary>A new run: empty scene, frame 0, level 0, no preferences and no input.</summary>
		public static void Reset()
		{
			Clear();
			frame = 0;
			Application.loadedLevel = 0;
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.mousePosition = Vector3.zero;
			Screen.showCursor = true;
		}

		/// <summary>The object of that name, or null: unlike GameObject.Find, makes none.</summary>
		public static GameObject Lookup(string name)
		{
			return scene.Find(go => go.name == name);
		}

		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }

		/// <summary>
		/// Sets the pointer in pixels, then sends OnMouseDown, OnMouseUp, or OnMouseDrag once a frame
		/// for that many frames, to the object's behaviours.
		/// </summary>
		public static void Mouse(string message, GameObject target, float x, float y, int frames = 1)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			for (int i = 0; i < frames; i++)
			{
				Send(target, message, null);
				if (message == "OnMouseDrag")
					Step();
			}
		}

		/// <summary>
		/// OnTriggerEnter2D on the object's behaviours, with the other object's collider; a disabled
		/// collider touches nothing.
		/// </summary>
		public static void Hit(GameObject target, GameObject other)
		{
			Collider2D collider = other.GetComponent<Collider2D>();
			if (collider.enabled)
				Send(target, "OnTriggerEnter2D", collider);
		}

		/// <summary>One line: position, scale, z angle and each component's state.</summary>
		public static string Show(GameObject target)
		{
			Transform t = target.transform;
			return string.Format(CultureInfo.InvariantCulture, "{0}: position {1} scale {2} angle {3:0.###}{4}", target.name,
				t.position, t.localScale, t.localEulerAngles.z, string.Concat(target.components.Skip(1).Select(c => "; " + c)));
		}

		/// <summary>The saved preferences, one "key = value" a line.</summary>
		public static IEnumerable<string> Prefs()
		{
			return PlayerPrefs.values.Select(pair => pair.Key + " = " + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
		}

		internal static bool Send(GameObject target, string methodName, object argument)
		{
			bool received = false;
			foreach (Component component in target.components.ToArray())
				received |= Call(component, methodName, argument);
			return received;
		}

		/// <summary>Calls the method, whatever its access; false when the component has none.</summary>
		internal static bool Call(Component component, string methodName, object argument)
		{
			MethodInfo method = Method(component.GetType(), methodName);
			if (method == null)
				return false;
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (Exception e)
			{
				Report(e is TargetInvocationException ? e.InnerException : e, component, methodName);
			}
			return true;
		}

		internal static void Report(Exception e, Component component, string where)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + component.GetType().Name + "." + where + ")");
		}

		internal static void Remove(Component component)
		{
			component.gameObject.components.Remove(component);
			Forget(component);
		}

		private static MethodInfo Method(Type type, string methodName)
		{
			if (methods.TryGetValue((type, methodName), out MethodInfo found))
				return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(flags).FirstOrDefault(m => m.Name == methodName);
			return methods[(type, methodName)] = found;
		}

		private static void Forget(Component component)
		{
			component.destroyed = true;
			coroutines.RemoveAll(coroutine => coroutine.owner == component);
		}

		private static void DestroyNow(GameObject go)
		{
			scene.Remove(go);
			go.destroyed = true;
			go.components.ForEach(Forget);
		}

		private static void Clear()
		{
			foreach (GameObject go in scene.ToArray())
				DestroyNow(go);
			startNextFrame.Clear();
			destroyAtFrameEnd.Clear();
			levelToLoad = -1;
		}
	}
}
