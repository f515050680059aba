// The host's part that Unity's player would do: starts the game, plays the commands on standard input, one a line
// (wait N, hold KEY N, press KEY, type TEXT, touch X Y N, show; '#' starts a comment), and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly KeyCode[] none = new KeyCode[0];

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		// Runs once standard input ends: quit and destroy messages are sent, then PlayerPrefs is
		// written.
		Engine.Quit();
	}

	public static void Start()
	{
		// Levels must be registered first, since Engine.Start loads level 0 from Engine.Levels.
		Scenes.Register();
		Engine.Start();
	}

	public static void Command(string line)
	{
		// Text from the first '#' on is dropped, so a comment-only line has no words and is
		// skipped.
		line = line.Split('#')[0];
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait":
				// Each waited frame holds nothing; wait 50 advances one second at 0.02 s a frame.
				for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame(none, false, Vector3.zero, new Event[0]);
				break;
			case "press":
			case "hold":
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				// press and hold differ only by count, which is one by default; each held frame
				// also carries a KeyDown event.
				for (int i = words.Length > 2 ? int.Parse(words[2]) : 1; i > 0; i--)
					Engine.Frame(new[] { key }, false, Vector3.zero, new[] { new Event { type = EventType.KeyDown, keyCode = key } });
				// This empty frame releases the key, so GetKeyUp fires and a repeated press is
				// seen as new.
				Engine.Frame(none, false, Vector3.zero, new Event[0]);
				break;
			case "type":
				// The text after "type " comes from the unsplit line, so inner spaces are kept;
				// each character gets its own frame.
				foreach (char c in line.Substring(line.IndexOf("type") + 5))
					Engine.Frame(none, false, Vector3.zero, new[] { new Event { type = EventType.KeyDown, character = c } });
				break;
			case "touch":
				Vector3 point = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				// The mouse is held for N frames at the same point, then released in one more
				// frame so GetMouseButtonUp fires.
				for (int i = int.Parse(words[3]); i > 0; i--) Engine.Frame(none, true, point, new Event[0]);
				Engine.Frame(none, false, point, new Event[0]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.LevelName);
		foreach (string control in Engine.Drawn) Console.WriteLine(control);
		foreach (GameObject o in Engine.Scene)
		{
			if (o.GetComponent<TextMesh>() is TextMesh mesh) Console.WriteLine("text " + o.name + ": " + mesh.text);
			if (o.GetComponent<GUIText>() is GUIText text) Console.WriteLine("text " + o.name + ": " + text.text);
		}
		foreach (GameObject o in Engine.Scene.Where(o => o.renderer))
		{
			Vector3 p = o.transform.position, f = o.transform.forward;
			// Atan2(x, z) gives the facing in degrees from +z toward +x, shifted into 0..360:
			// facing +x gives 90.
			double heading = (Math.Atan2(f.x, f.z) * 180 / Math.PI + 360) % 360;
			string line = string.Format(CultureInfo.InvariantCulture, "object {0} at {1:0.00} {2:0.00} heading {3:0.0}", o.name, p.x, p.z, heading);
			if (!o.renderer.enabled) line += " hidden";
			if (o.renderer.material is Material m) line += string.Format(CultureInfo.InvariantCulture, " colour {0:0.00} {1:0.00} {2:0.00}", m.color.r, m.color.g, m.color.b);
			if (o.animation && o.animation.playing != null) line += " playing " + o.animation.playing;
			Console.WriteLine(line);
		}
	}
}
