/*
 * Plays the game through the host's script of keys, touches and waits and checks three things: the
 * text that "show" prints, the engine's scene list and the game scripts' static fields. Run,
 * Enter, Put, Heading and Number come from the Play base class. Each test starts a game with Enter
 * before it acts. Frames are fixed at 0.02 s, so "wait 50" is one second of game time. Some tests
 * skip the play and set a spawner's wave flags by hand, then call WaveTransitions to step the wave
 * machine directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Steering, the laser, kills and scores, waves, enemies, game over, pickups.
public class GameTests : Play
{
	/// <summary>
	/// 110 frames is 2.2 s of game time at the stub's fixed 0.02 s a frame.
	/// </summary>
	const string InLine = Enter + "\nwait 110";  // wave 1's enemy is coming straight at the ship's facing

	// Reads, as the level unloads, what the frame that ended the game left.
	class Probe : MonoBehaviour
	{
		public static float size;
		public static bool shipShown;

		/// <summary>
		/// Engine.Load sends OnDestroy to every object of the old scene before any is marked
		/// destroyed, so the camera and the tagged ship can still be found here.
		/// </summary>
		void OnDestroy()
		{
			size = Camera.main.orthographicSize;
			shipShown = GameObject.FindGameObjectsWithTag("Player")[0].renderer.enabled;
		}
	}

	/// <summary>
	/// Takes the first two numbers after "at" as a position in the screen plane and returns its
	/// distance from the centre. If the object is not on screen, the groups are empty and
	/// double.Parse throws, which fails the test.
	/// </summary>
	static double Distance(string screen, string name)
	{
		Match m = Regex.Match(screen, "object " + Regex.Escape(name) + @" at (\S+) (\S+)");
		return Math.Sqrt(Math.Pow(double.Parse(m.Groups[1].Value), 2) + Math.Pow(double.Parse(m.Groups[2].Value), 2));
	}

	/// <summary>
	/// Single throws unless exactly one object named Spawner is in the scene.
	/// </summary>
	static scriptSpawns Spawner() => Engine.Scene.Single(o => o.name == "Spawner").GetComponent<scriptSpawns>();

	[Fact]
	public void ArrowsAndTouchesTurnTheShipFasterTheLongerTheyAreHeld()
	{
		Run(Enter);
		double right = Heading(Run("hold RightArrow 20\nshow"));
		Assert.InRange(right, 76.5, 76.7);
		// Twenty frames of LeftArrow undo twenty of RightArrow, so turning is the same speed
		// either way.
		Assert.Equal(0, Heading(Run("hold LeftArrow 20\nshow")), 1);
		Assert.Equal(right + 60, Heading(Run("hold RightArrow 30\nshow")), 1);  // capped at AccelerationMax: 6 degrees a frame
		// The heading before this step is right + 60, about 136.6. A touch at x 100 brings it to
		// 60, taking off the same 76.6 as LeftArrow does. A touch at x 800 then adds it back, like
		// RightArrow.
		Assert.Equal(60, Heading(Run("touch 100 275 20\nshow")), 1);
		Assert.Equal(60 + right, Heading(Run("touch 800 275 20\nshow")), 1);
	}

	[Fact]
	public void ReleasingATurnWithAnEnemyInLineShootsIt()
	{
		string screen = Run(InLine + "\npress RightArrow\nshow");
		Assert.Matches(@"object Laser\(Clone\) at 0.00 0.00 heading 0.1", screen);
		// Twelve frames (0.24 s) after release, the laser, the enemy and the firing flag are all
		// gone.
		screen = Run("wait 12\nshow");
		Assert.DoesNotContain("Enemy01(Clone)", screen);
		Assert.DoesNotContain("Laser(Clone)", screen);
		Assert.False(scriptLaser.fireLaser);
	}

	[Fact]
	public void ReleasingWithNoEnemyInLineDestroysNothing()
	{
		// The ship turns off the enemy's line before the enemy is hit, so the score and the wave
		// stay unchanged.
		string screen = Run(Enter + "\nwait 105\nhold LeftArrow 25\nshow");
		Assert.DoesNotContain("Laser(Clone)", screen);
		Assert.Contains("object Enemy01(Clone)", screen);
		Assert.Contains("text Score: 0", screen);
		Assert.Contains("text WaveText: wave 1", screen);
	}

	[Fact]
	public void AKillLeavesDebrisAndItsScoreAndFadesTheBackgroundToItsColour()
	{
		string screen = Run(InLine + "\npress RightArrow\nwait 3\nshow");
		Assert.Contains("text Score: 10", screen);
		Assert.Contains("text ScoreText(Clone): +10", screen);
		Assert.Equal(2, Engine.Scene.Count(o => o.name.StartsWith("Debris")));
		Assert.Equal(1, ColourFade.FadeColour);
		// 400 more frames, 8 s, let the background fade finish.
		Assert.Contains("colour 0.10 0.30 0.10", Run("wait 400\nshow"));
	}

	[Fact]
	public void KillsInARowScoreABonus()
	{
		Run(Enter + "\nwait 2");
		// Heading 0 faces +z, so an enemy put at (0, 3) lies straight ahead of the ship.
		Put("Enemy01", 0, 3);
		Assert.DoesNotContain("BonusText", Run("wait 2\npress RightArrow\nwait 12\nshow"));
		Put("Enemy02", 0, 4);
		string screen = Run("wait 2\npress RightArrow\nwait 3\nshow");
		Assert.Contains("text BonusText(Clone): +1", screen);
		// 26 is the first kill's 10 plus 16 from the second kill and its bonus.
		Assert.Contains("text Score: 26", screen);
		Assert.Equal(2, ColourFade.FadeColour);
	}

	[Fact]
	public void ShootingThePlayButtonStartsTheNextWaveFromTheRing()
	{
		string screen = Run(InLine + "\npress RightArrow\nwait 3\nshow");
		Assert.Contains("text WaveText: wave 1", screen);
		Assert.Contains("playing NewWave", screen);
		screen = Run("wait 70\nshow");
		// Seventy frames later the next wave's enemy is near the ring of spawn points, 8.5 to 9
		// units out.
		Assert.InRange(Distance(screen, "Enemy01(Clone)"), 8.5, 9);
	}

	[Fact]
	public void ASpawnPointIsNeverUsedTwiceInARow()
	{
		Run(InLine + "\npress RightArrow");
		scriptSpawns spawner = Spawner();
		List<GameObject> used = new List<GameObject>();
		GameObject last = null;
		// The loop advances one frame after each check. A change of Wave02enemy marks a new spawn,
		// so that spawn point is logged once.
		for (int frame = 0; frame < 500; frame++, Run("wait 1"))
			if (spawner.Wave02enemy != last)
			{
				last = spawner.Wave02enemy;
				used.Add(spawner.spawnpoint);
			}
		Assert.InRange(used.Count, 4, 10);
		Assert.All(used.Zip(used.Skip(1)), pair => Assert.NotSame(pair.First, pair.Second));
	}

	[Fact]
	public void PickupWavesFollowWavesFourAndSevenAndRandomWavesFollowWaveTen()
	{
		Run(Enter);
		scriptSpawns spawner = Spawner();
		// Setting a Final flag and calling WaveTransitions steps the wave machine directly,
		// without playing the waves.
		spawner.Wave04Final = true;
		spawner.WaveTransitions();
		Assert.True(spawner.WavePickup01);
		Assert.False(spawner.Wave05);
		spawner.WavePickup01Final = true;
		spawner.WaveTransitions();
		Assert.Equal(4, scriptWave.WaveNumber);
		spawner.Wave07Final = true;
		spawner.WaveTransitions();
		Assert.True(spawner.WavePickup02);
		spawner.Wave10Final = true;
		spawner.WaveTransitions();
		Assert.Equal(5, scriptWave.WaveNumber);
		// The list starts from the random wave chosen after wave 10. The 40 further draws must
		// cover 11 to 15 and never repeat the previous draw.
		List<int> drawn = new List<int> { spawner.LastRandomWave };
		for (int i = 0; i < 40; i++)
		{
			spawner.SelectRandomWave = true;
			spawner.WaveTransitions();
			drawn.Add(spawner.LastRandomWave);
		}
		Assert.Equal(new[] { 11, 12, 13, 14, 15 }, drawn.Distinct().OrderBy(wave => wave));
		Assert.All(drawn.Zip(drawn.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
	}

	[Fact]
	public void ARandomWaveEndsAfterItsCountAndSpawnsItAgainWhenChosenAgain()
	{
		Run(Enter);
		scriptSpawns spawner = Spawner();
		spawner.Wave01 = false;
		spawner.WaveRandom = true;
		// A limit of 2 Enemy01s makes the random wave short enough to end within 250 frames (5 s).
		spawner.Wave12Limit = 2;
		spawner.Wave12enemies = new[] { Scenes.Prefabs["Enemy01"] };
		spawner.RandomWaveSelector = 12;
		spawner.WaveTransitions();
		Run("wait 250");
		Assert.True(spawner.Wave12End);
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
			UnityEngine.Object.Destroy(enemy);
		// The wave only counts as finished once its enemies are gone and a frame has passed.
		Run("wait 2");
		Assert.True(spawner.Wave12Final);
		Assert.Equal(3, scriptWave.WaveNumber);
		spawner.RandomWaveSelector = 12;
		spawner.WaveTransitions();
		Run("wait 1");
		// Choosing wave 12 again clears its end flag, so it spawns once more.
		Assert.False(spawner.Wave12End);
	}

	[Fact]
	public void AnEnemyReachingTheShipShakesTheCameraHidesTheShipAndEndsTheGame()
	{
		Run(Enter);
		// The probe must be in the scene before the game ends, so that the unload reaches it.
		new GameObject("Probe").AddComponent<Probe>();
		Assert.Contains("scene GameOver", Run("wait 320"));
		Assert.Equal(6.9f, Probe.size);
		Assert.False(Probe.shipShown);
		// The GameOver scene first draws a name field and then the score labels.
		Assert.Contains("field Enter Name\nlabel 0\nlabel 1\n", Run("show"));
	}

	[Fact]
	public void EnemiesFlyToTheCentreEachInItsOwnWay()
	{
		Run(Enter);
		Put("Enemy01", 0, -8);
		Put("Enemy03", 0, 8);
		Put("Enemy05", 8, 0);
		string screen = Run("wait 50\nshow");
		Assert.Matches(@"object Enemy01\(Clone\) at 0.00 -7.0\d heading 0.0", screen);
		Assert.InRange(Math.Abs(Number(screen, @"object Enemy03\(Clone\) at (\S+)")), 1, 9);
		Assert.DoesNotContain("Bullet", Run("wait 24\nshow"));
		Assert.Contains("object Bullet(Clone)", Run("wait 2\nshow"));
	}

	[Fact]
	public void ABulletMeetingTheShipEndsTheGame()
	{
		Run(Enter);
		// A bullet 1.5 units ahead reaches the ship within 40 frames, and the game prints "dead"
		// as it ends.
		Put("Bullet", 0, 1.5f);
		string output = Run("wait 40");
		Assert.Contains("dead", output);
		Assert.Contains("scene GameOver", output);
	}

	[Fact]
	public void ABulletMeetingTheShieldIsDestroyedAndScores()
	{
		Run(Enter);
		// The test builds the shield itself: a sphere collider of radius 1 with no script. The
		// bullet is put at the same point, so Physics.Step finds them overlapping on the next
		// frame and sends OnTriggerEnter to the bullet's scripts.
		GameObject shield = new GameObject("Shield");
		shield.transform.position = new Vector3(0, 3.5f, 5);
		shield.AddComponent<Collider>().radius = 1;
		Put("Bullet", 0, 5).transform.position = new Vector3(0, 3.5f, 5);
		string screen = Run("wait 3\nshow");
		Assert.DoesNotContain("Bullet", screen);
		Assert.Contains("text Score: 10", screen);
	}

	[Fact]
	public void PickupsBringThePulseThenTheSecondMaterialAndTheShield()
	{
		Run(Enter);
		Put("Pickup", 0, 2.5f);
		Assert.Matches(@"object Pulse\(Clone\) at 0.00 0.00 heading 0.0 playing Pulse", Run("wait 60\nshow"));
		Put("Enemy04", 0, 5);
		// The second pickup is put where the ship reaches it within 2 frames. The shield comes
		// only after 60 more frames.
		Put("Pickup", 0, 3);
		string screen = Run("wait 2\nshow");
		Assert.Matches(@"object Enemy04\(Clone\) .* playing Enemy04Pulse", screen);
		Assert.Matches(@"object Pickup\(Clone\) .* colour 0.20 0.80 1.00", screen);
		Assert.False(scriptPickup.ShieldActive);
		Run("wait 60");
		Assert.True(scriptPickup.ShieldActive);
		Assert.Equal(2, scriptPickup.PickupsCollected);
	}

	[Fact]
	public void TheNextGameStartsCleanWithoutThePlayButtonWave()
	{
		Run(InLine + "\npress RightArrow\nwait 3");
		// 600 frames, 12 s, are enough for the enemies to end the game. The first label then holds
		// the 10 scored.
		Assert.Contains("scene GameOver", Run("wait 600"));
		Assert.Contains("label 10\nlabel 1\n", Run("show"));
		// UpArrow starts a new game, which must begin at wave 1 with the usual ring spawn and no
		// score carried over.
		string screen = Run("press UpArrow\nwait 110\nshow");
		Assert.Contains("text Score: 0", screen);
		Assert.Contains("text WaveText: wave 1", screen);
		Assert.InRange(Distance(screen, "Enemy01(Clone)"), 8.5, 9);
	}

	[Fact]
	public void TheLaserLineCountNeverFallsBelowZero()
	{
		Run(InLine);
		// A count of -2 is forced in; one frame later it must be back at 0, with no enemy flagged
		// as in line.
		scriptEnemy.CurrentEnemyCollisions = -2;
		Run("wait 1");
		Assert.Equal(0, scriptEnemy.CurrentEnemyCollisions);
		Assert.False(scriptEnemy.WillCollideWithEnemy);
	}
}
