/*
 * Each test drives the example through text commands with Run, starting from a fresh folder and a
 * fresh Program.Start, and checks the printed screen lines and the stored PlayerPrefs keys. Finish
 * sets the shown score before wave 1 ends the game, and Table fills all 100 places so ranking and
 * trimming can be checked. TwoRunsShareTheTable instead starts separate processes in the same
 * folder.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Title, game over, high-score entry, leaderboard, FPS counter.
public class ScreensTests : Play
{
	const string Die = Enter + "\nwait 320";  // wave 1's enemy reaches the ship

	[Fact]
	public void TitleWritesTheDefaultTableAndLoadsTheGameAfterSixSeconds()
	{
		// 290 frames stay short of Enter's 300, and 20 more cross it.
		Assert.DoesNotContain("scene Game", Run("wait 290"));
		Assert.Contains("scene Game", Run("wait 20"));
		string saved = File.ReadAllText("PlayerPrefs.txt");
		Assert.Contains("int Score3 0", saved);
		Assert.Contains("string Name1 ___", saved);
		Assert.Contains("int Wave1 1", saved);
	}

	[Fact]
	public void GameOverStoresTheScoreWaveAndNewBest()
	{
		Finish(40);
		// One more frame lets the game-over screen store its values; on the default table 40 is a
		// new best, so Score1 and Wave1 take it.
		Run("wait 1");
		Assert.Equal(40, PlayerPrefs.GetInt("CScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("CWave"));
		Assert.Equal(40, PlayerPrefs.GetInt("Score1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Wave1"));
	}

	[Fact]
	public void NameEntryFilesTheScoreRemembersTheNameAndUpArrowPlaysAgain()
	{
		string screen = Run(Die + "\nshow");
		Assert.Contains("label Rank \t\t Name \t\t\t\t Score \t\t Wave\nlabel 1\nbox \nfield Enter Name\nlabel 0\nlabel 1\nlabel High Score", screen);
		Assert.Contains("field Ann", Run("hold Backspace 10\ntype Ann\nshow"));
		// Only 12 characters fit, so "BobCarlDavid" is cut to "AnnBobCarlDa".
		Assert.Contains("field AnnBobCarlDa\n", Run("type BobCarlDavid\nshow"));
		// A name of only spaces is not accepted, so Return stays on this screen.
		Assert.DoesNotContain("scene Leaderboards", Run("hold Backspace 12\ntype   \npress Return"));
		Assert.Contains("scene Leaderboards", Run("hold Backspace 3\ntype Ann\npress Return"));
		Assert.Equal("Ann", PlayerPrefs.GetString("HScoreName0"));
		// After playing again and dying, the field starts with the last name entered.
		Assert.Contains("field Ann\n", Run("press Space\nwait 320\nshow"));
		Assert.Contains("scene Game", Run("press UpArrow"));
	}

	/// <summary>
	/// ScoreShown is set after the title so the game-over screen reads this score.
	/// </summary>
	string Finish(int score)
	{
		Run(Enter);
		scriptScore.ScoreShown = score;
		return Run("wait 320\nshow");
	}

	void Table()
	{
		for (int i = 0; i < 100; i++)
		{
			// Index i holds 10000 - 10i, so the table runs from 10000 at index 0 down to 9010 at
			// index 99.
			PlayerPrefs.SetInt("HScore" + i, 10000 - 10 * i);
			PlayerPrefs.SetString("HScoreName" + i, "P" + (i + 1));
			PlayerPrefs.SetInt("HWave" + i, 0);
		}
	}

	[Fact]
	public void AScoreIsInsertedInOrderAndTheHundredthPlaceDropsOff()
	{
		Table();
		// 9505 falls between 9510 at index 49 and 9500 at index 50, so it ranks 51st and is stored
		// at index 50; later entries shift down one, and the old 9010 is dropped.
		Assert.Contains("label 51\nbox", Finish(9505));
		Run("hold Backspace 10\ntype Zed\npress Return");
		Assert.Equal(9510, PlayerPrefs.GetInt("HScore49"));
		Assert.Equal("Zed", PlayerPrefs.GetString("HScoreName50"));
		Assert.Equal(9500, PlayerPrefs.GetInt("HScore51"));
		Assert.Equal(9020, PlayerPrefs.GetInt("HScore99"));
		Assert.False(PlayerPrefs.HasKey("HScore100"));
	}

	[Fact]
	public void AScoreBelowAFullTableRanksPastTheHundredAndIsNotFiled()
	{
		Table();
		// 5 is below the lowest score of 9010, so the table is left unchanged.
		Assert.Contains("label 100+\nbox", Finish(5));
		Run("hold Backspace 10\ntype Zed\npress Return");
		Assert.Equal("P100", PlayerPrefs.GetString("HScoreName99"));
	}

	/// <summary>
	/// Names run P1 to P100, so the first name label gives the top visible place.
	/// </summary>
	static int FirstPlace(string screen) => int.Parse(Regex.Match(screen, @"label P(\d+)").Groups[1].Value);

	[Fact]
	public void LeaderboardScrollsWithinItsBoundsAndSpacePlaysAgain()
	{
		Table();
		string screen = Run(Die + "\nhold Backspace 10\ntype Zed\npress Return\nshow");
		Assert.Contains("label 1\nlabel P1\nlabel 10000\nlabel 0", screen);
		Assert.Equal(1, FirstPlace(screen));
		// A page is 10 rows: PageUp leaves 4 where it is, twelve PageDowns stop at 91 so that the
		// last ten places show, and 85 UpArrows from 81 stop at 1.
		Assert.Equal(4, FirstPlace(Run("hold DownArrow 3\nshow")));
		Assert.Equal(4, FirstPlace(Run("press PageUp\nshow")));
		Assert.Equal(91, FirstPlace(Run("hold PageDown 12\nshow")));
		Assert.Equal(91, FirstPlace(Run("press DownArrow\nshow")));
		Assert.Equal(81, FirstPlace(Run("press PageUp\nshow")));
		Assert.Equal(1, FirstPlace(Run("hold UpArrow 85\nshow")));
		Assert.Contains("scene Game", Run("press Space"));
	}

	[Fact]
	public void FpsCounterShowsFramesPerSecondOrSwitchesOffWithoutText()
	{
		Assert.Contains("text FPS: 50.00", Run(Enter + "\nwait 30\nshow"));
		// This object has no GUIText, so on the next frame the counter logs its message and
		// disables itself.
		FPSCounter lone = new GameObject("Lone").AddComponent<FPSCounter>();
		Assert.Contains("FramesPerSecond needs a GUIText component!", Run("wait 1"));
		Assert.False(lone.enabled);
	}

	// The README's start, twice in one folder: the table lasts between runs, and the end of input exits with 0.
	[Fact]
	public void TwoRunsShareTheTable()
	{
		string first = Start(Die + "\nhold Backspace 10\ntype Ann\npress Return\n");
		Assert.Contains("scene Leaderboards", first);
		Assert.Contains("label Ann", Start(Die + "\nshow\n"));
	}

	string Start(string input)
	{
		// The child process shares Folder, so PlayerPrefs.txt carries the table from the first run
		// into the second.
		ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
			{ RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Folder };
		using Process game = Process.Start(info);
		game.StandardInput.Write(input);
		// Closing input gives the game its end of input, and it exits.
		game.StandardInput.Close();
		// All output is read before WaitForExit, so a full output pipe cannot stall the child.
		string output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		Assert.Equal(0, game.ExitCode);
		return output;
	}
}
