using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh on a scene through the example host, as a new run of it would: the
/// game's statics back to their first values, PlayerPrefs from the given KEY=VALUE lines. Keeps
/// what the run prints, and fails the test if a script threw.
/// </summary>
public sealed class Play : IDisposable
{
	readonly StringWriter output = new StringWriter(), errors = new StringWriter();
	readonly TextWriter stdout = Console.Out, stderr = Console.Error;
	readonly string prefsFile = Path.GetTempFileName();
	static Dictionary<FieldInfo, object> firstValues;

	public Play(string scene, params string[] prefs) : this(scene, null, prefs) { }

	/// <param name="before">Sets the game's state that earlier screens would have left.</param>
	public Play(string scene, Action before, params string[] prefs)
	{
		if (firstValues == null)
			firstValues = typeof(GameController).Assembly.GetTypes()
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(Delegate)))
				.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var first in firstValues)
			first.Key.SetValue(null, first.Value is Array ? ((Array)first.Value).Clone()
				: first.Value is IList ? Activator.CreateInstance(first.Key.FieldType, first.Value) : first.Value);
		AudioListener.volume = 1;
		BribeviaInApps.ONECE_CLICKED = false;
		if (before != null) before();
		File.WriteAllLines(prefsFile, prefs);
		Console.SetOut(output);
		Console.SetError(errors);
		Host.Begin(scene, prefsFile);
	}

	/// <summary>Everything printed on standard output since the start.</summary>
	public string All { get { return output.ToString(); } }

	/// <summary>Runs host commands and gives what they printed.</summary>
	public string Do(params string[] commands)
	{
		int mark = output.GetStringBuilder().Length;
		foreach (string c in commands) Assert.True(Host.Run(c), c);
		return output.ToString().Substring(mark);
	}

	/// <summary>The scene's object of that name, active or not.</summary>
	public static GameObject Get(string name) { return Engine.Objects.First(g => g.name == name); }

	public string Tap(string name) { return Tap(Get(name).guiTexture); }
	public string Tap(GUITexture t)
	{
		Rect r = t.GetScreenRect();
		return Do(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
	}

	public static string Text(string name) { return Get(name).guiText.text; }

	/// <summary>Drags the aim so that the arrow meets the point at z 30, allowing for its drop on
	/// the way, then releases and waits until the next arrow is ready.</summary>
	public string Shoot(float x, float y)
	{
		Vector3 eye = new Vector3(0, 19.5f, 0), point = new Vector3(x, y, 30);
		float flight = (point - eye).magnitude / 80f;
		point.y += 4.905f * flight * flight;
		Vector3 aim = eye + (point - eye) * (6f / 30f), now = Get("MoveAim").transform.position;
		return Do("down 640 360", string.Format(CultureInfo.InvariantCulture, "move {0} {1}",
			640 + (aim.x - now.x) / 0.05f, 360 + (aim.y - now.y) / 0.05f), "wait 4", "up", "wait 3");
	}

	public static int Count(string text, string line) { return text.Split('\n').Count(l => l.Trim() == line); }

	public void Dispose()
	{
		Console.SetOut(stdout);
		Console.SetError(stderr);
		File.Delete(prefsFile);
		Assert.False(errors.ToString().Contains("exception:"), errors.ToString());
	}
}
