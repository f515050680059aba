using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example in this process, as `dotnet run --project example` does, in a folder of its own.
public abstract class Play : IDisposable
{
	protected const string Enter = "wait 300";  // the title screen's 6 s
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	protected readonly string Folder = Directory.CreateTempSubdirectory("drifter").FullName;

	protected Play()
	{
		Directory.SetCurrentDirectory(Folder);
		Console.SetOut(output);
		Begin();
	}

	// A new start, as a new process would make it: the one static that no level load resets.
	protected void Begin()
	{
		scriptSpawns.Wave01Final = false;
		Program.Start();
	}

	protected string Run(string commands)
	{
		// Only output written after this offset belongs to these commands, so earlier screens
		// never leak into the result.
		int from = output.GetStringBuilder().Length;
		foreach (string line in commands.Split('\n')) Program.Command(line);
		return output.ToString().Substring(from);
	}

	/// <summary>
	/// Objects are placed at height 2, and x and z are the two coordinates the screen reports.
	/// </summary>
	protected static GameObject Put(string prefab, float x, float z) =>
		(GameObject)UnityEngine.Object.Instantiate(Scenes.Prefabs[prefab], new Vector3(x, 2, z), Quaternion.identity);

	protected static double Heading(string screen) => Number(screen, @"object Player at \S+ \S+ heading (\S+)");

	protected static double Number(string screen, string pattern) =>
		double.Parse(Regex.Match(screen, pattern, RegexOptions.RightToLeft).Groups[1].Value, CultureInfo.InvariantCulture);

	public void Dispose()
	{
		Console.SetOut(console);
		// The folder is left before it is deleted, since Windows will not delete a process's
		// current directory.
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(Folder, true);
	}
}
