// The start: does the engine's part for the game's scripts. It reads commands, one a line, from
// standard input, makes the scene they describe (no scene files exist), runs the frames through the
// frame loop in stubs/ and hands in the input; the commands are in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
	static readonly Type[] ComponentTypes = new[] { typeof(GameManager).Assembly, typeof(GameObject).Assembly }
		.SelectMany(assembly => assembly.GetTypes()).Where(typeof(Component).IsAssignableFrom).ToArray();

	static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Words, or "quoted names" for objects such as "Accelerator base".
			string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(match => match.Value.Trim('"')).ToArray();
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			try
			{
				Do(words);
			}
			catch (Exception e)
			{
				Console.WriteLine(e is FormatException || e is IndexOutOfRangeException ? "Bad command: " + line : e.Message);
			}
		}
	}

	static void Do(string[] words)
	{
		switch (words[0])
		{
			case "load":
				Engine.Load(int.Parse(words[1]));
				break;
			case "add":
				Add(GameObject.Find(words[1]), words[2], words.Skip(3));
				break;
			case "pos":
				GameObject.Find(words[1]).transform.localPosition = new Vector3(Number(words[2]), Number(words[3]), words.Length > 4 ? Number(words[4]) : 0f);
				break;
			case "scale":
				GameObject.Find(words[1]).transform.localScale = new Vector3(Number(words[2]), Number(words[3]), words.Length > 4 ? Number(words[4]) : 1f);
				break;
			case "rotate":
				GameObject.Find(words[1]).transform.localEulerAngles = new Vector3(0f, 0f, Number(words[2]));
				break;
			case "parent":
				GameObject.Find(words[1]).transform.parent = GameObject.Find(words[2]).transform;
				break;
			case "tag":
				GameObject.Find(words[1]).tag = words[2];
				break;
			case "axis":
				Engine.SetAxis(words[1], Number(words[2]));
				break;
			case "pref":
				PlayerPrefs.SetFloat(words[1], Number(words[2]));
				break;
			case "run":
				Engine.Run(Number(words[1]));
				break;
			case "send":
				if (words.Length > 3)
					Existing(words[1]).SendMessage(words[2], int.Parse(words[3]));
				else
					Existing(words[1]).SendMessage(words[2]);
				break;
			case "hit":
				Engine.Hit(Existing(words[1]), Existing(words[2]));
				break;
			case "mouse":
				Engine.Mouse(MouseMessage(words[1]), Existing(words[2]), Number(words[3]), Number(words[4]), words.Length > 5 ? int.Parse(words[5]) : 1);
				break;
			case "show":
				Console.WriteLine(Engine.Show(Existing(words[1])));
				break;
			case "prefs":
				foreach (string pref in Engine.Prefs())
					Console.WriteLine(pref);
				break;
			default:
				throw new ArgumentException("Unknown command: " + words[0]);
		}
	}

	/// <summary>Puts the component on the object and sets its public fields as the scene would.</summary>
	static void Add(GameObject target, string typeName, IEnumerable<string> settings)
	{
		Type type = ComponentTypes.FirstOrDefault(t => t.Name == typeName) ?? throw new ArgumentException("Unknown type: " + typeName);
		Component component = target.AddComponent(type);
		foreach (string setting in settings)
		{
			string[] pair = setting.Split('=', 2);
			FieldInfo field = type.GetField(pair[0]) ?? throw new ArgumentException("Unknown field: " + typeName + "." + pair[0]);
			field.SetValue(component, Value(field.FieldType, pair[1]));
		}
	}

	/// <summary>A number, true/false or a word; for an object field, the object of that name or its component of the field's type.</summary>
	static object Value(Type type, string text)
	{
		if (type == typeof(GameObject))
			return GameObject.Find(text);
		if (typeof(Component).IsAssignableFrom(type))
			return GameObject.Find(text).GetComponent(type);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static GameObject Existing(string name)
	{
		return Engine.Lookup(name) ?? throw new ArgumentException("No object named " + name);
	}

	static string MouseMessage(string action)
	{
		switch (action)
		{
			case "down": return "OnMouseDown";
			case "drag": return "OnMouseDrag";
			case "up": return "OnMouseUp";
			default: throw new ArgumentException("Unknown mouse action: " + action);
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
