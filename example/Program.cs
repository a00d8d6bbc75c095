// The example host: does the engine's part for the game's scripts. It starts a scene, runs frames
// at 60 a second on a 1280x720 screen and takes typed commands (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>Starts the game on the named scene, with PlayerPrefs kept in the file if one is
	/// given.</summary>
	public static void Begin(string scene, string prefsFile)
	{
		PlayerPrefs.Load(prefsFile);
		Scenes.AddPrefabs();
		Engine.SceneBuilder = Scenes.Build;
		Engine.Start(scene);
	}

	/// <summary>Runs one command; false when it is not one.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		Func<int, float> arg = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "tap": Engine.Press(arg(1), arg(2)); Engine.Step(); Engine.Release(); Engine.Step(); break;
			case "down": Engine.Press(arg(1), arg(2)); Engine.Step(); break;
			case "move": Engine.Move(arg(1), arg(2)); Engine.Step(); break;
			case "up": Engine.Release(); Engine.Step(); break;
			case "wait": for (int f = (int)Math.Round(arg(1) * 60); f > 0; f--) Engine.Step(); break;
			case "show": Show(); break;
			case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine("pref " + kv.Key + " " + kv.Value); break;
			default: return false;
		}
		PlayerPrefs.Save();
		return true;
	}

	static void Show()
	{
		var shown = Engine.Objects.Where(g => g.activeInHierarchy);
		foreach (GUITexture t in shown.Select(g => g.guiTexture).Where(t => t != null && t.enabled)
			.OrderBy(t => t.transform.position.z).ToList())
		{
			Rect r = t.GetScreenRect();
			if (r.x >= Screen.width || r.y >= Screen.height || r.x + r.width <= 0 || r.y + r.height <= 0) continue;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "gui {0} {1:0} {2:0} {3:0} {4:0} alpha {5:0.##}",
				t.name, r.x, r.y, r.width, r.height, t.color.a));
		}
		foreach (GameObject g in shown)
		{
			if (g.guiText != null) Console.WriteLine("text " + g.name + " " + g.guiText.text);
			if (g.GetComponent<TextMesh>() != null) Console.WriteLine("text " + g.name + " " + g.GetComponent<TextMesh>().text);
		}
	}
}

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = "menupage", prefs = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else scene = args[i];
		}
		Host.Begin(scene, prefs);
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Host.Run(line)) Console.Error.WriteLine("unknown command: " + line);
		return 0;
	}
}
