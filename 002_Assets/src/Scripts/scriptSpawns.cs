/*
 * Runs a scripted sequence of enemy and pickup waves on one shared clock, then keeps choosing
 * random waves. Each frame, Update checks every wave that is switched on and not yet Final. When
 * CurrentTime passes TimeUntilSpawn, it spawns a random prefab from that wave's pool at a spawn
 * point, until the wave's counter reaches its limit. A wave that has stopped spawning waits until
 * no objects tagged Enemy remain (Pickup for the pickup waves), marks itself Final and calls
 * WaveTransitions. WaveTransitions switches on the next wave in the order Wave01 to Wave04,
 * WavePickup01, Wave05 to Wave07, WavePickup02, Wave08 to Wave10. After that it keeps picking one
 * of Wave11 to Wave15 at random, never the same one twice in a row, resetting the chosen wave and
 * shortening all five of their delays.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class scriptSpawns : MonoBehaviour
{
	/// <summary>
	/// Played through this object's AudioSource when Wave03 or any later numbered or random wave
	/// starts; Wave02 and the pickup waves start without it.
	/// </summary>
	public AudioClip WaveSound;
	/// <summary>
	/// Instantiated at a fixed world position whenever a numbered or random wave starts; pickup
	/// waves don't create it.
	/// </summary>
	public GameObject particleEffect;
	public GameObject Spawn01;
	public GameObject Spawn02;
	public GameObject Spawn03;
	public GameObject Spawn04;
	public GameObject Spawn05;
	public GameObject Spawn06;
	public GameObject Spawn07;
	public GameObject Spawn08;
	public GameObject Spawn09;
	public GameObject Spawn10;
	public GameObject Spawn11;
	public GameObject Spawn12;
	public GameObject Spawn13;
	public GameObject Spawn14;
	public GameObject Spawn15;
	public GameObject Spawn16;
	/// <summary>
	/// Fixed spawn point for wave 1, which ignores the spawns array.
	/// </summary>
	public GameObject SpawnPlayButton;
	public float minDelay;
	public float maxDelay;
	/// <summary>
	/// Spawn points for every wave after wave 1, chosen with Random.Range(0, spawns.Length). It
	/// must not be empty: on an empty array that call returns 0, and indexing with it throws.
	/// </summary>
	public GameObject[] spawns;
	public GameObject spawn;
	/// <summary>
	/// Time on the CurrentTime clock at which the next spawn may happen. All waves share it, and
	/// each spawn sets it to CurrentTime plus the active wave's delay. Example: a spawn at
	/// CurrentTime 10.3 with a 2 second delay sets it to 12.3.
	/// </summary>
	public float TimeUntilSpawn;
	public float TimeUntilSpawnModifier;
	/// <summary>
	/// Sum of Time.deltaTime added by Update. It is never reset, so a TimeUntilSpawn left by one
	/// wave carries into the next.
	/// </summary>
	public float CurrentTime;
	/// <summary>
	/// Wave activation flags. WaveTransitions sets them and no shown code clears them, so a
	/// finished wave is kept from running again by its Final flag, not by this flag.
	/// </summary>
	public bool Wave01;
	public bool Wave02;
	public bool Wave03;
	public bool Wave04;
	public bool Wave05;
	public bool Wave06;
	/// <summary>
	/// Pickup waves spawn like the numbered ones, but before finishing they wait for objects tagged
	/// Pickup instead of Enemy.
	/// </summary>
	public bool WavePickup01;
	public bool Wave07;
	public bool Wave08;
	public bool Wave09;
	public bool Wave10;
	public bool WavePickup02;
	public bool Wave11;
	public bool Wave12;
	public bool Wave13;
	public bool Wave14;
	public bool Wave15;
	/// <summary>
	/// Set once Wave10 is Final; from then on WaveTransitions rolls a random wave whenever
	/// SelectRandomWave is also true.
	/// </summary>
	public bool WaveRandom;
	/// <summary>
	/// Number of spawns made in the current run of each wave, compared with the matching Limit.
	/// WaveTransitions resets it to 0 for Wave11 to Wave15 each time one of them is picked again.
	/// </summary>
	public int Wave01Counter;
	public int Wave02Counter;
	public int Wave03Counter;
	public int Wave04Counter;
	public int Wave05Counter;
	public int Wave06Counter;
	public int WavePickup01Counter;
	public int Wave07Counter;
	public int Wave08Counter;
	public int Wave09Counter;
	public int Wave10Counter;
	public int WavePickup02Counter;
	public int Wave11Counter;
	public int Wave12Counter;
	public int Wave13Counter;
	public int Wave14Counter;
	public int Wave15Counter;
	/// <summary>
	/// Delay in seconds added to CurrentTime after each spawn of that wave. The Wave11 to Wave15
	/// delays each lose 0.01 every time any random wave starts.
	/// </summary>
	public float Wave01TimeUntilSpawn;
	public float Wave02TimeUntilSpawn;
	public float Wave03TimeUntilSpawn;
	public float Wave04TimeUntilSpawn;
	public float Wave05TimeUntilSpawn;
	public float Wave06TimeUntilSpawn;
	public float WavePickup01TimeUntilSpawn;
	public float Wave07TimeUntilSpawn;
	public float Wave08TimeUntilSpawn;
	public float Wave09TimeUntilSpawn;
	public float Wave10TimeUntilSpawn;
	public float WavePickup02TimeUntilSpawn;
	public float Wave11TimeUntilSpawn;
	public float Wave12TimeUntilSpawn;
	public float Wave13TimeUntilSpawn;
	public float Wave14TimeUntilSpawn;
	public float Wave15TimeUntilSpawn;
	/// <summary>
	/// Spawn count after which a wave stops spawning and starts waiting for the tagged objects to
	/// be gone.
	/// </summary>
	public int Wave01Limit;
	public int Wave02Limit;
	public int Wave03Limit;
	public int Wave04Limit;
	public int Wave05Limit;
	public int Wave06Limit;
	public int WavePickup01Limit;
	public int Wave07Limit;
	public int Wave08Limit;
	public int Wave09Limit;
	public int Wave10Limit;
	public int WavePickup02Limit;
	public int Wave11Limit;
	public int Wave12Limit;
	public int Wave13Limit;
	public int Wave14Limit;
	public int Wave15Limit;
	/// <summary>
	/// Set when a wave's counter reaches its limit; it stops further spawns while the wave waits
	/// for the scene to clear.
	/// </summary>
	public bool Wave01End;
	public bool Wave02End;
	public bool Wave03End;
	public bool Wave04End;
	public bool Wave05End;
	public bool Wave06End;
	public bool WavePickup01End;
	public bool Wave07End;
	public bool Wave08End;
	public bool Wave09End;
	public bool Wave10End;
	public bool WavePickup02End;
	public bool Wave11End;
	public bool Wave12End;
	public bool Wave13End;
	public bool Wave14End;
	public bool Wave15End;
	/// <summary>
	/// Static and excluded from serialization, so it keeps its value across instances and scene
	/// loads for the life of the process. Start reads it to skip wave 1 once wave 1 has been
	/// completed.
	/// </summary>
	[NonSerialized]
	public static bool Wave01Final;
	/// <summary>
	/// Set when a wave has finished and no tagged objects remain. It disables that wave's branch in
	/// Update, and WaveTransitions tests it together with the next wave's flag to choose which wave
	/// to start.
	/// </summary>
	public bool Wave02Final;
	public bool Wave03Final;
	public bool Wave04Final;
	public bool Wave05Final;
	public bool Wave06Final;
	public bool WavePickup01Final;
	public bool Wave07Final;
	public bool Wave08Final;
	public bool Wave09Final;
	public bool Wave10Final;
	public bool WavePickup02Final;
	public bool Wave11Final;
	public bool Wave12Final;
	public bool Wave13Final;
	public bool Wave14Final;
	public bool Wave15Final;
	/// <summary>
	/// Prefab chosen for the current spawn; every due spawn roll overwrites it.
	/// </summary>
	public GameObject prefab;
	public GameObject spawnpoint;
	/// <summary>
	/// Spawn points of earlier spawns, used to reject the same point twice in a row. A destroyed
	/// object reads as false in the checks that test these fields.
	/// </summary>
	public GameObject spawnpointLast1;
	public GameObject spawnpointLast2;
	public GameObject spawnpointLast3;
	/// <summary>
	/// Number of tagged objects found by the last completion check; a value of zero lets a finished
	/// wave become Final.
	/// </summary>
	public int EnemiesOnScreen;
	/// <summary>
	/// Each wave's prefab pool is indexed with Random.Range over its length, so it must hold at
	/// least one prefab while that wave is active. The matching single field holds the most recent
	/// instance that wave spawned.
	/// </summary>
	public GameObject[] Wave01enemies;
	public GameObject Wave01enemy;
	public GameObject[] Wave02enemies;
	public GameObject Wave02enemy;
	public GameObject[] Wave03enemies;
	public GameObject Wave03enemy;
	public GameObject[] Wave04enemies;
	public GameObject Wave04enemy;
	public GameObject[] Wave05enemies;
	public GameObject Wave05enemy;
	public GameObject[] Wave06enemies;
	public GameObject Wave06enemy;
	public GameObject[] WavePickup01enemies;
	public GameObject WavePickup01enemy;
	public GameObject[] Wave07enemies;
	public GameObject Wave07enemy;
	public GameObject[] Wave08enemies;
	public GameObject Wave08enemy;
	public GameObject[] Wave09enemies;
	public GameObject Wave09enemy;
	public GameObject[] Wave10enemies;
	public GameObject Wave10enemy;
	public GameObject[] WavePickup02enemies;
	public GameObject WavePickup02enemy;
	public GameObject[] Wave11enemies;
	public GameObject Wave11enemy;
	public GameObject[] Wave12enemies;
	public GameObject Wave12enemy;
	public GameObject[] Wave13enemies;
	public GameObject Wave13enemy;
	public GameObject[] Wave14enemies;
	public GameObject Wave14enemy;
	public GameObject[] Wave15enemies;
	public GameObject Wave15enemy;
	/// <summary>
	/// Object whose legacy Animation component plays the NewWave clip whenever a numbered or random
	/// wave starts.
	/// </summary>
	public GameObject WaveCounter;
	/// <summary>
	/// Random wave chosen by WaveTransitions: 11 to 15, or 0 once it has been handled or a repeat
	/// was rejected.
	/// </summary>
	public int RandomWaveSelector;
	/// <summary>
	/// Asks WaveTransitions to roll a new random wave. It is set when wave 10 ends and when any of
	/// Wave11 to Wave15 finishes, and cleared as soon as the roll is made.
	/// </summary>
	public bool SelectRandomWave;
	/// <summary>
	/// Random wave started most recently. It starts at 0, so the first roll can never be rejected
	/// as a repeat.
	/// </summary>
	public int LastRandomWave;
	/// <summary>
	/// Static flag, set true by the static constructor and on each wave 1 spawn roll, and set false
	/// on each wave 2 spawn roll; this class never reads it.
	/// </summary>
	[NonSerialized]
	public static bool FrontendShow;

	/// <summary>
	/// Defaults for a new component: wave 1 on, a 1.5 second delay for wave 1, 2 second delays
	/// elsewhere and a limit of 10 for every wave. Values serialized on the scene object replace
	/// these after construction.
	/// </summary>
	public scriptSpawns()
	{
		minDelay = 2;
		maxDelay = 2;
		TimeUntilSpawn = 2;
		TimeUntilSpawnModifier = 2;
		// Only wave 1 starts on; WaveTransitions switches on every later wave.
		Wave01 = true;
		Wave01TimeUntilSpawn = 1.5f;
		Wave02TimeUntilSpawn = 2;
		Wave03TimeUntilSpawn = 2;
		Wave04TimeUntilSpawn = 2;
		Wave05TimeUntilSpawn = 2;
		Wave06TimeUntilSpawn = 2;
		WavePickup01TimeUntilSpawn = 2;
		Wave07TimeUntilSpawn = 2;
		Wave08TimeUntilSpawn = 2;
		Wave09TimeUntilSpawn = 2;
		Wave10TimeUntilSpawn = 2;
		WavePickup02TimeUntilSpawn = 2;
		Wave11TimeUntilSpawn = 2;
		Wave12TimeUntilSpawn = 2;
		Wave13TimeUntilSpawn = 2;
		Wave14TimeUntilSpawn = 2;
		Wave15TimeUntilSpawn = 2;
		Wave01Limit = 10;
		Wave02Limit = 10;
		Wave03Limit = 10;
		Wave04Limit = 10;
		Wave05Limit = 10;
		Wave06Limit = 10;
		WavePickup01Limit = 10;
		Wave07Limit = 10;
		Wave08Limit = 10;
		Wave09Limit = 10;
		Wave10Limit = 10;
		WavePickup02Limit = 10;
		Wave11Limit = 10;
		Wave12Limit = 10;
		Wave13Limit = 10;
		Wave14Limit = 10;
		Wave15Limit = 10;
	}

	/// <summary>
	/// Runs once when the type is first used, so FrontendShow is already true before any wave 1
	/// spawn.
	/// </summary>
	static scriptSpawns()
	{
		FrontendShow = true;
	}

	/// <summary>
	/// A fresh instance has Wave02 false. So when the static Wave01Final is still true from an
	/// earlier instance, this call takes the first branch of WaveTransitions and starts wave 2 at
	/// once, while wave 1's branch in Update stays skipped.
	/// </summary>
	public virtual void Start()
	{
		if (Wave01Final)
		{
			WaveTransitions();
		}
	}

	/// <summary>
	/// Runs the wave branches in a fixed order each frame. A branch that finishes its wave and
	/// calls WaveTransitions can switch on a later wave, whose branch then runs in the same frame.
	/// </summary>
	public virtual void Update()
	{
		CurrentTime += Time.deltaTime;
		if (Wave01 && !Wave01Final)
		{
			// A wave spawns at most once per frame. When the timer is due but the chosen point is
			// rejected, TimeUntilSpawn stays the same and the roll is repeated next frame.
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave01End)
				{
					FrontendShow = true;
					// Random.Range(0, 0) on ints returns 0, so wave 1 always uses the first prefab
					// in Wave01enemies.
					prefab = Wave01enemies[Random.Range(0, 0)];
					spawnpoint = SpawnPlayButton;
					GameObject recent;
					// Takes the first stored spawn point that still exists: spawnpointLast1, then
					// spawnpointLast2, then spawnpointLast3, which may itself be null. Example: on
					// the very first spawn all three are null, so previous is null and any spawn
					// point passes the check below.
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					// Unity's == treats a destroyed object as null, so this rejects only a repeat
					// of a live previous point. In wave 1 the point is always SpawnPlayButton, so
					// after the first spawn stores it, this check blocks further wave 1 spawns
					// while that object exists.
					if (spawnpoint != previous)
					{
						Wave01Counter++;
						Wave01enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						// The next spawn time counts from now, not from the old TimeUntilSpawn, so
						// frames lost to rejected rolls are not made up.
						TimeUntilSpawn = CurrentTime + Wave01TimeUntilSpawn;
						// Each of these assignments reads the field set just before it, so all
						// three end up holding the new spawn point.
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			// Checked every frame, whether a spawn was due or not. Once the limit is reached,
			// spawning stops and the Enemy tag is counted each frame until none remain.
			if (Wave01Counter >= Wave01Limit)
			{
				Wave01End = true;
				// FindGameObjectsWithTag returns only active objects, so inactive enemies do not
				// hold the wave open.
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave01End && EnemiesOnScreen == 0)
				{
					// Final has to be set before WaveTransitions runs, because its branches test
					// this flag.
					Wave01Final = true;
					WaveTransitions();
				}
			}
		}
		// Switched on by WaveTransitions once wave 1 is Final. From this wave on, both the prefab
		// and the spawn point are picked at random, and each branch below repeats this pattern
		// with its own fields.
		if (Wave02 && !Wave02Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave02End)
				{
					FrontendShow = false;
					prefab = Wave02enemies[Random.Range(0, Wave02enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave02Counter++;
						Wave02enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave02TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave02Counter >= Wave02Limit)
			{
				Wave02End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave02End && EnemiesOnScreen == 0)
				{
					Wave02Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave03 && !Wave03Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave03End)
				{
					prefab = Wave03enemies[Random.Range(0, Wave03enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave03Counter++;
						Wave03enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave03TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave03Counter >= Wave03Limit)
			{
				Wave03End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave03End && EnemiesOnScreen == 0)
				{
					Wave03Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave04 && !Wave04Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave04End)
				{
					prefab = Wave04enemies[Random.Range(0, Wave04enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave04Counter++;
						Wave04enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave04TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave04Counter >= Wave04Limit)
			{
				Wave04End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave04End && EnemiesOnScreen == 0)
				{
					Wave04Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave05 && !Wave05Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave05End)
				{
					prefab = Wave05enemies[Random.Range(0, Wave05enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave05Counter++;
						Wave05enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave05TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave05Counter >= Wave05Limit)
			{
				Wave05End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave05End && EnemiesOnScreen == 0)
				{
					Wave05Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave06 && !Wave06Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave06End)
				{
					prefab = Wave06enemies[Random.Range(0, Wave06enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave06Counter++;
						Wave06enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave06TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave06Counter >= Wave06Limit)
			{
				Wave06End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave06End && EnemiesOnScreen == 0)
				{
					Wave06Final = true;
					WaveTransitions();
				}
			}
		}
		// Prints BBB every frame while this wave runs and CCC on each due spawn roll.
		if (WavePickup01 && !WavePickup01Final)
		{
			print("BBB");
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!WavePickup01End)
				{
					print("CCC");
					prefab = WavePickup01enemies[Random.Range(0, WavePickup01enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						WavePickup01Counter++;
						WavePickup01enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						// The delay after each spawn here comes from Wave06TimeUntilSpawn, so
						// changing wave 6's delay also changes this wave's pace.
						TimeUntilSpawn = CurrentTime + Wave06TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (WavePickup01Counter >= WavePickup01Limit)
			{
				WavePickup01End = true;
				// Counts only Pickup-tagged objects, so enemies left over from earlier waves do
				// not delay completion.
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Pickup").Length;
				if (WavePickup01End && EnemiesOnScreen == 0)
				{
					WavePickup01Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave07 && !Wave07Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave07End)
				{
					prefab = Wave07enemies[Random.Range(0, Wave07enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave07Counter++;
						Wave07enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave07TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave07Counter >= Wave07Limit)
			{
				Wave07End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave07End && EnemiesOnScreen == 0)
				{
					Wave07Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave08 && !Wave08Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave08End)
				{
					prefab = Wave08enemies[Random.Range(0, Wave08enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave08Counter++;
						Wave08enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave08TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave08Counter >= Wave08Limit)
			{
				Wave08End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave08End && EnemiesOnScreen == 0)
				{
					Wave08Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave09 && !Wave09Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave09End)
				{
					prefab = Wave09enemies[Random.Range(0, Wave09enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave09Counter++;
						Wave09enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave09TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave09Counter >= Wave09Limit)
			{
				Wave09End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave09End && EnemiesOnScreen == 0)
				{
					Wave09Final = true;
					WaveTransitions();
				}
			}
		}
		if (Wave10 && !Wave10Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave10End)
				{
					prefab = Wave10enemies[Random.Range(0, Wave10enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave10Counter++;
						Wave10enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave10TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave10Counter >= Wave10Limit)
			{
				Wave10End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave10End && EnemiesOnScreen == 0)
				{
					Wave10Final = true;
					WaveTransitions();
				}
			}
		}
		// Second pickup wave, switched on once Wave07 is Final; it reads its own delay field.
		if (WavePickup02 && !WavePickup02Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!WavePickup02End)
				{
					prefab = WavePickup02enemies[Random.Range(0, WavePickup02enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						WavePickup02Counter++;
						WavePickup02enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + WavePickup02TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (WavePickup02Counter >= WavePickup02Limit)
			{
				WavePickup02End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Pickup").Length;
				if (WavePickup02End && EnemiesOnScreen == 0)
				{
					WavePickup02Final = true;
					WaveTransitions();
				}
			}
		}
		// WaveTransitions starts Wave11 to Wave15 again and again, resetting their End, Final and
		// Counter before each run.
		if (Wave11 && !Wave11Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave11End)
				{
					prefab = Wave11enemies[Random.Range(0, Wave11enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave11Counter++;
						Wave11enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave11TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave11Counter >= Wave11Limit)
			{
				Wave11End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave11End && EnemiesOnScreen == 0)
				{
					Wave11Final = true;
					// Asks WaveTransitions to roll the next random wave; without this the random
					// sequence would stop after this wave.
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
		if (Wave11 && !Wave11Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave11End)
				{
					prefab = Wave11enemies[Random.Range(0, Wave11enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave11Counter++;
						Wave11enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave11TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave11Counter >= Wave11Limit)
			{
				Wave11End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave11End && EnemiesOnScreen == 0)
				{
					Wave11Final = true;
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
		// Same flow as wave 11, using wave 12's pool, delay and limit.
		if (Wave12 && !Wave12Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave12End)
				{
					prefab = Wave12enemies[Random.Range(0, Wave12enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave12Counter++;
						Wave12enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave12TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave12Counter >= Wave12Limit)
			{
				Wave12End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave12End && EnemiesOnScreen == 0)
				{
					Wave12Final = true;
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
		if (Wave13 && !Wave13Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave13End)
				{
					prefab = Wave13enemies[Random.Range(0, Wave13enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave13Counter++;
						Wave13enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave13TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave13Counter >= Wave13Limit)
			{
				Wave13End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave13End && EnemiesOnScreen == 0)
				{
					Wave13Final = true;
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
		if (Wave14 && !Wave14Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave14End)
				{
					prefab = Wave14enemies[Random.Range(0, Wave14enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave14Counter++;
						Wave14enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave14TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave14Counter >= Wave14Limit)
			{
				Wave14End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave14End && EnemiesOnScreen == 0)
				{
					Wave14Final = true;
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
		// Same flow as the other random waves; its delay also shrinks by 0.01 whenever any random
		// wave starts.
		if (Wave15 && !Wave15Final)
		{
			if (CurrentTime >= TimeUntilSpawn)
			{
				if (!Wave15End)
				{
					prefab = Wave15enemies[Random.Range(0, Wave15enemies.Length)];
					spawnpoint = spawns[Random.Range(0, spawns.Length)];
					GameObject recent;
					if (spawnpointLast1)
					{
						recent = spawnpointLast1;
					}
					else
					{
						recent = spawnpointLast2;
					}
					GameObject previous;
					if (recent)
					{
						previous = recent;
					}
					else
					{
						previous = spawnpointLast3;
					}
					if (spawnpoint != previous)
					{
						Wave15Counter++;
						Wave15enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
						TimeUntilSpawn = CurrentTime + Wave15TimeUntilSpawn;
						spawnpointLast1 = spawnpoint;
						spawnpointLast2 = spawnpointLast1;
						spawnpointLast3 = spawnpointLast2;
					}
				}
			}
			if (Wave15Counter >= Wave15Limit)
			{
				Wave15End = true;
				EnemiesOnScreen = GameObject.FindGameObjectsWithTag("Enemy").Length;
				if (Wave15End && EnemiesOnScreen == 0)
				{
					Wave15Final = true;
					SelectRandomWave = true;
					WaveTransitions();
				}
			}
		}
	}

	/// <summary>
	/// Moves the sequence forward and is called from Start and whenever Update sees a wave finish.
	/// Each fixed branch fires only when one wave is Final and its successor is still off, so
	/// repeated calls never restart earlier waves. scriptWave.WaveNumber is set to one less than
	/// the field index for Wave02 to Wave10.
	/// </summary>
	public virtual void WaveTransitions()
	{
		if (Wave01Final && !Wave02)
		{
			// Resets scriptEnemy.Bonus only when wave 2 begins.
			scriptEnemy.Bonus = 0;
			Wave02 = true;
			scriptWave.WaveNumber = 1;
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			WaveCounter.animation.Play("NewWave");
		}
		if (Wave02Final && !Wave03)
		{
			Wave03 = true;
			scriptWave.WaveNumber = 2;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave03Final && !Wave04)
		{
			Wave04 = true;
			scriptWave.WaveNumber = 3;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		// Pickup waves start quietly: no wave number change, animation, particle or sound, only
		// the flag and an AAA print.
		if (Wave04Final && !WavePickup01)
		{
			WavePickup01 = true;
			print("AAA");
		}
		// Wave 5 follows the first pickup wave rather than wave 4, and shows wave number 4.
		if (WavePickup01Final && !Wave05)
		{
			Wave05 = true;
			scriptWave.WaveNumber = 4;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave05Final && !Wave06)
		{
			Wave06 = true;
			scriptWave.WaveNumber = 5;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave06Final && !Wave07)
		{
			Wave07 = true;
			scriptWave.WaveNumber = 6;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave07Final && !WavePickup02)
		{
			WavePickup02 = true;
			print("AAA");
		}
		// Wave 8 likewise follows the second pickup wave.
		if (WavePickup02Final && !Wave08)
		{
			Wave08 = true;
			scriptWave.WaveNumber = 7;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave08Final && !Wave09)
		{
			Wave09 = true;
			scriptWave.WaveNumber = 8;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		if (Wave09Final && !Wave10)
		{
			Wave10 = true;
			scriptWave.WaveNumber = 9;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
		}
		// Entered only once; after that WaveRandom stays true and new random waves are requested
		// through SelectRandomWave.
		if (Wave10Final && !WaveRandom)
		{
			WaveRandom = true;
			SelectRandomWave = true;
		}
		if (WaveRandom && SelectRandomWave)
		{
			SelectRandomWave = false;
			// The int overload excludes its upper bound, so this returns 11 to 15.
			RandomWaveSelector = Random.Range(11, 16);
			// A roll equal to the last random wave is discarded and the method calls itself to
			// roll again. The inner call starts the wave it picks and sets RandomWaveSelector back
			// to 0, so the checks below do nothing when control returns here. Example: last wave
			// 13, roll 13, the reroll gives 11, the inner call starts wave 11 and the outer call
			// finds 0.
			if (RandomWaveSelector == LastRandomWave)
			{
				RandomWaveSelector = 0;
				SelectRandomWave = true;
				WaveTransitions();
			}
		}
		// Starting a random wave clears its End, Final and Counter so its branch in Update runs
		// again, raises the displayed wave number by one and records the wave as the last one
		// picked.
		if (RandomWaveSelector == 11)
		{
			// Cleared first so that only a new roll can start a random wave.
			RandomWaveSelector = 0;
			Wave11 = true;
			scriptWave.WaveNumber++;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
			Wave11End = false;
			Wave11Final = false;
			Wave11Counter = 0;
			LastRandomWave = 11;
			// Every random wave start takes 0.01 s off all five random-wave delays, and no lower
			// limit is applied here. Example: after five starts from the default of 2, each delay
			// is about 1.95.
			Wave11TimeUntilSpawn -= 0.01f;
			Wave12TimeUntilSpawn -= 0.01f;
			Wave13TimeUntilSpawn -= 0.01f;
			Wave14TimeUntilSpawn -= 0.01f;
			Wave15TimeUntilSpawn -= 0.01f;
		}
		// Same steps as for wave 11, with wave 12's fields; only one of these five branches can
		// match a given roll.
		if (RandomWaveSelector == 12)
		{
			RandomWaveSelector = 0;
			Wave12 = true;
			scriptWave.WaveNumber++;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
			Wave12End = false;
			Wave12Final = false;
			Wave12Counter = 0;
			LastRandomWave = 12;
			Wave11TimeUntilSpawn -= 0.01f;
			Wave12TimeUntilSpawn -= 0.01f;
			Wave13TimeUntilSpawn -= 0.01f;
			Wave14TimeUntilSpawn -= 0.01f;
			Wave15TimeUntilSpawn -= 0.01f;
		}
		if (RandomWaveSelector == 13)
		{
			RandomWaveSelector = 0;
			Wave13 = true;
			scriptWave.WaveNumber++;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
			Wave13End = false;
			Wave13Final = false;
			Wave13Counter = 0;
			LastRandomWave = 13;
			Wave11TimeUntilSpawn -= 0.01f;
			Wave12TimeUntilSpawn -= 0.01f;
			Wave13TimeUntilSpawn -= 0.01f;
			Wave14TimeUntilSpawn -= 0.01f;
			Wave15TimeUntilSpawn -= 0.01f;
		}
		if (RandomWaveSelector == 14)
		{
			RandomWaveSelector = 0;
			Wave14 = true;
			scriptWave.WaveNumber++;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
			Wave14End = false;
			Wave14Final = false;
			Wave14Counter = 0;
			LastRandomWave = 14;
			Wave11TimeUntilSpawn -= 0.01f;
			Wave12TimeUntilSpawn -= 0.01f;
			Wave13TimeUntilSpawn -= 0.01f;
			Wave14TimeUntilSpawn -= 0.01f;
			Wave15TimeUntilSpawn -= 0.01f;
		}
		// Last of the five; afterwards the selector stays 0 until a finished random wave sets
		// SelectRandomWave again.
		if (RandomWaveSelector == 15)
		{
			RandomWaveSelector = 0;
			Wave15 = true;
			scriptWave.WaveNumber++;
			WaveCounter.animation.Play("NewWave");
			UnityEngine.Object.Instantiate(particleEffect, new Vector3(0.19f, 7.5f, 1.3f), Quaternion.identity);
			audio.PlayOneShot(WaveSound);
			Wave15End = false;
			Wave15Final = false;
			Wave15Counter = 0;
			LastRandomWave = 15;
			Wave11TimeUntilSpawn -= 0.01f;
			Wave12TimeUntilSpawn -= 0.01f;
			Wave13TimeUntilSpawn -= 0.01f;
			Wave14TimeUntilSpawn -= 0.01f;
			Wave15TimeUntilSpawn -= 0.01f;
		}
	}

	public virtual void Main()
	{
	}
}
