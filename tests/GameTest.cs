// Starts the game as the example does (same scenes, same commands), each test as a new process would:
// every static of the game and of the SDK stand-ins back to its first value, the engine reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();

	/// <summary>The lines that play the tutorial's first mix and collection, then finish it.</summary>
	protected static readonly string[] TutorialLines =
	{
		"tap CloudNoButton", "tap TutorialNext0", "drag Ingredient_0 to Pot", "tap Ingredient_1", "tap MixButton", "wait 9",
		"tap Pot", "tap LANDADOR", "wait 3", "tap TutorialNext5", "tap TutorialNext6", "tap TutorialNext7"
	};
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "alchemy-test-" + Guid.NewGuid().ToString("N") + ".prefs");

	/// <summary>A new player: no saved prefs.</summary>
	protected void StartNew()
	{
		Boot();
	}

	/// <summary>A new player who has played the tutorial through.</summary>
	protected void StartAfterTutorial()
	{
		StartNew();
		Type(TutorialLines);
	}

	/// <summary>The same player again: statics and scenes anew, prefs from the file, the wall clock going on.</summary>
	protected void Restart()
	{
		DateTime now = UnbiasedTime.Instance.Now();
		Boot();
		EngineHost.startTime = now;
	}

	static List<(FieldInfo field, object value)> firstValues;

	void Boot()
	{
		EngineHost.Reset();
		if (firstValues == null)
		{
			firstValues = new List<(FieldInfo, object)>();
			foreach (FieldInfo field in StaticFields())
			{
				firstValues.Add((field, Copy(field.GetValue(null))));
			}
		}
		foreach ((FieldInfo field, object value) in firstValues)
		{
			if (!field.IsInitOnly)
			{
				field.SetValue(null, Copy(value));
			}
			else if (field.GetValue(null) is Array array)
			{
				Array.Copy((Array)value, array, array.Length);
			}
			else if (field.GetValue(null) is IList list)
			{
				list.Clear();
				foreach (object item in (IList)value) list.Add(item);
			}
			else if (field.GetValue(null) is IDictionary dictionary)
			{
				dictionary.Clear();
				foreach (DictionaryEntry entry in (IDictionary)value) dictionary.Add(entry.Key, entry.Value);
			}
		}
		EngineHost.log = TextWriter.Null;
		PlayerPrefs.Load(prefsFile);
		GameScenes.Register();
		GameScenes.Start();
	}

	/// <summary>Every static field of the game, the start and the SDK stand-ins (the engine resets its own).</summary>
	static IEnumerable<FieldInfo> StaticFields()
	{
		foreach (Assembly assembly in new[] { typeof(PotManager).Assembly, typeof(GameScenes).Assembly, typeof(IronSource).Assembly })
		{
			foreach (Type type in assembly.GetTypes())
			{
				if (type.ContainsGenericParameters || (type.Namespace != null && (type.Namespace.StartsWith("UnityEngine") || type.Namespace == "TMPro" || type.Namespace.StartsWith("PromoServer"))))
				{
					continue;
				}
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.IsLiteral)
					{
						yield return field;
					}
				}
			}
		}
	}

	/// <summary>Arrays and collections are copied, so a test's changes never reach the first values.</summary>
	static object Copy(object value)
	{
		if (value is Array array)
		{
			return array.Clone();
		}
		if (value is IList || value is IDictionary)
		{
			return Activator.CreateInstance(value.GetType(), value);
		}
		return value;
	}

	/// <summary>Runs typed lines as the example does.</summary>
	protected void Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			Commands.Run(line, output);
		}
	}

	protected string Screen()
	{
		StringWriter screen = new StringWriter();
		Commands.Run("screen", screen);
		return screen.ToString();
	}

	protected static GameObject Find(string name)
	{
		return EngineHost.AllObjects().First(go => go.name == name);
	}

	/// <summary>The text or sprite an object shows, as `screen` prints it.</summary>
	protected static string Shown(string name)
	{
		return Commands.Shown(Find(name));
	}

	protected static T Get<T>() where T : Component
	{
		return EngineHost.AllObjects().Select(go => go.GetComponent<T>()).First(c => c != null);
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}
}
