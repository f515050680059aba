// The host's part that Unity's scene files held: the four scenes in build order, their objects, their scripts and the
// fields an inspector would set. Art is a blank placeholder.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	// The Game scene's prefabs, by name, as the last load of the scene made them.
	public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

	/// <summary>
	/// Build order sets the indices: Start is 0, which Engine.Start loads, and LoadLevel by name or
	/// by number looks up this list.
	/// </summary>
	public static void Register()
	{
		Engine.Levels.Clear();
		// Each builder runs on every load; its new objects join the scene because a GameObject
		// adds itself to Engine.Scene.
		Engine.Levels.Add(("Start", () => new GameObject("StartScreen").AddComponent<scriptGameStartScreen>().NextScreenName = "Game"));
		Engine.Levels.Add(("Game", Game));
		Engine.Levels.Add(("GameOver", () => {
			GameObject screen = new GameObject("GameOverScreen");
			screen.AddComponent<scriptGameOverScreen>();
			screen.AddComponent<HighScoreScript>();
			screen.AddComponent<ConsoleNamedKeyBugFix>();
		}));
		Engine.Levels.Add(("Leaderboards", () => new GameObject("Leaderboard").AddComponent<Leaderboard>()));
	}

	/// <summary>
	/// Prefabs are made before the objects whose script fields point at them; objects not made
	/// through Prefab stay in the scene.
	/// </summary>
	static void Game()
	{
		GameObject camera = new GameObject("Main Camera");
		// With orthographic size 7 on a 550-pixel-high screen, a pixel is 14/550, about 0.025
		// world units.
		camera.transform.position = new Vector3(0, 10, 0);
		camera.AddComponent<Camera>().orthographicSize = 7;

		GameObject background = Shown(new GameObject("Background"));
		ColourFade fade = background.AddComponent<ColourFade>();
		fade.Colours = new[] { new Color(0.05f, 0.05f, 0.15f), new Color(0.1f, 0.3f, 0.1f), new Color(0.3f, 0.1f, 0.1f), new Color(0.1f, 0.1f, 0.35f), new Color(0.3f, 0.25f, 0.05f), new Color(0.25f, 0.05f, 0.3f) };
		// A material is needed from the start, since ColourFade reads renderer.material.color
		// every frame; it begins at colour 0.
		background.renderer.material = new Material { name = "Background", color = fade.Colours[0] };

		GameObject particle = Prefab("Particle"), debrisLeft = Prefab("DebrisLeft"), debrisRight = Prefab("DebrisRight");
		GameObject scoreText = Prefab("ScoreText"), bonusText = Prefab("BonusText");
		scoreText.AddComponent<TextMesh>();
		bonusText.AddComponent<TextMesh>();

		GameObject laser = Shown(Beam(Prefab("Laser")));
		laser.tag = "Laser";

		GameObject pulse = Shown(Sphere(Prefab("Pulse"), 9));
		pulse.tag = "Pulse";
		pulse.AddComponent<Animation>().clip = "Pulse";
		pulse.AddComponent<Pulse>();

		// The Rigidbody lets Physics.Step move a clone by its velocity each frame; bullets,
		// enemies and pickups all get one.
		GameObject bullet = Body(Prefab("Bullet"), 0.3f);
		scriptBullet shot = bullet.AddComponent<scriptBullet>();
		shot.DeathPrefabLeft = debrisLeft;
		shot.DeathPrefabRight = debrisRight;
		shot.scoreText = scoreText;
		shot.bonusText = bonusText;

		GameObject[] enemies = new GameObject[5];
		System.Type[] scripts = { typeof(scriptEnemy01), typeof(scriptEnemy02), typeof(scriptEnemy03), typeof(scriptEnemy04), typeof(scriptEnemy05) };
		for (int i = 0; i < 5; i++)
		{
			// Each enemy gets the shared scriptEnemy plus its own script, and all five get the
			// same particle, debris and text prefabs.
			GameObject enemy = enemies[i] = Body(Prefab("Enemy0" + (i + 1)), 0.5f);
			enemy.tag = "Enemy";
			scriptEnemy common = enemy.AddComponent<scriptEnemy>();
			common.playerDeath = debrisLeft;
			common.playerParticle = particle;
			// dynamic sets the same field names on five unrelated script types; a missing field
			// throws only at run time.
			dynamic script = enemy.AddComponent(scripts[i]);
			script.deathParticle = particle;
			script.DeathPrefabLeft = debrisLeft;
			script.DeathPrefabRight = debrisRight;
			script.scoreText = scoreText;
			script.bonusText = bonusText;
		}
		// enemies[3] is Enemy04, and enemies[4] is Enemy05, which is the only enemy given the
		// bullet prefab.
		enemies[3].AddComponent<Animation>().clip = "Enemy04Pulse";
		enemies[4].GetComponent<scriptEnemy05>().BulletObject = bullet;

		GameObject pickup = Body(Prefab("Pickup"), 0.5f);
		pickup.tag = "Pickup";
		scriptPickup gift = pickup.AddComponent<scriptPickup>();
		gift.PulseObject = pulse;
		gift.PulseOutfit = Prefab("PulseOutfit");
		gift.Pickup2Material = new Material { name = "Pickup2", color = new Color(0.2f, 0.8f, 1) };
		gift.pickupParticle = particle;
		gift.deathsound = Prefab("DeathSound");

		GameObject player = Shown(Sphere(new GameObject("Player"), 0.5f));
		player.tag = "Player";
		player.transform.position = new Vector3(0, 2, 0);
		player.AddComponent<scriptPlayer>();
		scriptLaser gun = player.AddComponent<scriptLaser>();
		gun.laser = laser;
		gun.explosion = new AudioClip { name = "Explosion" };
		player.AddComponent<playerHideShow>();
		player.AddComponent<AudioSource>();
		// This beam follows the player because a child keeps its local place and turn; it was not
		// passed through Shown, so it has no renderer.
		Beam(new GameObject("LaserInvisible")).transform.parent = player.transform;

		foreach (string side in new[] { "TouchInputLeft", "TouchInputRight" })
		{
			GameObject zone = new GameObject(side);
			zone.tag = side;
			// The zones split the view at x 0: boxes 13 wide and 14 deep at y 9, just under the
			// camera, so its downward rays hit them first; touch 100 275 maps to x ≈ -9.9, in the
			// left zone.
			zone.transform.position = new Vector3(side == "TouchInputLeft" ? -6.5f : 6.5f, 9, 0);
			zone.AddComponent<Collider>().size = new Vector3(13, 0.1f, 14);
		}

		GameObject waveText = Shown(new GameObject("WaveText"));
		waveText.transform.position = new Vector3(0, 5, 5.5f);
		waveText.AddComponent<TextMesh>();
		waveText.AddComponent<scriptWave>();
		waveText.AddComponent<Animation>().clip = "NewWave";

		GameObject spawner = new GameObject("Spawner");
		spawner.AddComponent<AudioSource>();
		scriptSpawns spawns = spawner.AddComponent<scriptSpawns>();
		spawns.spawns = new GameObject[16];
		for (int i = 0; i < 16; i++)
		{
			spawns.spawns[i] = new GameObject("Spawn" + (i + 1).ToString("00"));
			// Sixteen points 22.5 degrees apart on a radius-9 circle around (0, 2, 0), starting
			// with Spawn01 at z 9.
			spawns.spawns[i].transform.position = new Vector3(0, 2, 0) + Quaternion.AngleAxis(i * 22.5f, Vector3.up) * new Vector3(0, 0, 9);
		}
		spawns.SpawnPlayButton = new GameObject("SpawnPlayButton");
		spawns.SpawnPlayButton.transform.position = new Vector3(0, 2, 5);
		spawns.particleEffect = particle;
		spawns.WaveSound = new AudioClip { name = "WaveSound" };
		spawns.WaveCounter = waveText;
		// The chained assignments give several waves one shared array, so an element changed
		// through one field changes it for all of them.
		spawns.Wave01Limit = spawns.WavePickup01Limit = spawns.WavePickup02Limit = 1;
		GameObject[] all = enemies, pickups = { pickup };
		spawns.Wave01enemies = spawns.Wave02enemies = new[] { enemies[0] };
		spawns.Wave03enemies = new[] { enemies[0], enemies[1] };
		spawns.Wave04enemies = new[] { enemies[0], enemies[1], enemies[2] };
		spawns.WavePickup01enemies = spawns.WavePickup02enemies = pickups;
		spawns.Wave05enemies = new[] { enemies[1], enemies[2], enemies[3] };
		spawns.Wave06enemies = new[] { enemies[2], enemies[3], enemies[4] };
		spawns.Wave07enemies = spawns.Wave08enemies = spawns.Wave09enemies = spawns.Wave10enemies = all;
		spawns.Wave11enemies = spawns.Wave12enemies = spawns.Wave13enemies = spawns.Wave14enemies = spawns.Wave15enemies = all;

		// Score and FPS have no renderer, so Show prints their text but no object line for them.
		new GameObject("Score").AddComponent<TextMesh>().gameObject.AddComponent<scriptScore>();
		new GameObject("FPS").AddComponent<GUIText>().gameObject.AddComponent<FPSCounter>();
	}

	/// <summary>
	/// Engine.Prefab removes the object from the scene, so it never updates or collides and Show
	/// never lists it.
	/// </summary>
	static GameObject Prefab(string name) => Prefabs[name] = Engine.Prefab(name);

	static GameObject Shown(GameObject o)
	{
		// The renderer starts enabled with no material; Show adds a colour only once one is set.
		o.AddComponent<Renderer>();
		return o;
	}

	static GameObject Sphere(GameObject o, float radius)
	{
		o.AddComponent<Collider>().radius = radius;
		return o;
	}

	static GameObject Body(GameObject o, float radius)
	{
		o.AddComponent<Rigidbody>();
		return Shown(Sphere(o, radius));
	}

	// A long thin box along the object's facing: the laser beams.
	static GameObject Beam(GameObject o)
	{
		// A size.x above zero marks a box rather than a sphere; the centre 10 ahead makes the
		// 20-long box run from the origin to 20 forward.
		Collider box = o.AddComponent<Collider>();
		box.size = new Vector3(1, 1, 20);
		box.center = new Vector3(0, 0, 10);
		return o;
	}
}
