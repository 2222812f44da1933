/*
 * Covers spawning. The cases are a plain emitter's one-shot prop, the zombie emitter with its
 * spawn settings and battle registration, waking lying zombies, and respawners that keep a set
 * number of enemies alive. The constructor resets the engine loop, makes a tagged player with a
 * Destruction component, and subscribes to BattleManager's static battle-state event. Dispose
 * unsubscribes so the static event does not keep calling into a finished test. Spawned objects are
 * found by the (Clone) suffix Unity gives instantiated copies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SpawningTests : IDisposable
{
	readonly vp_FPSPlayer m_Player;
	/// <summary>
	/// Battle states raised during a test, in the order they arrive.
	/// </summary>
	readonly List<BattleManager.BattleState> m_BattleEvents = new List<BattleManager.BattleState>();

	public SpawningTests()
	{
		EngineLoop.Reset();
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<Destruction>();
		m_Player = player.AddComponent<vp_FPSPlayer>();
		BattleManager.OnBattleStateChanged += OnBattleStateChanged;
	}

	public void Dispose()
	{
		BattleManager.OnBattleStateChanged -= OnBattleStateChanged;
	}

	void OnBattleStateChanged(BattleManager.BattleState inState, MonoBehaviour inSpawner)
	{
		m_BattleEvents.Add(inState);
	}

	/// <summary>
	/// A zombie prefab, inactive as a prefab is: it can get up from lying.
	/// </summary>
	internal static GameObject ZombiePrefab()
	{
		// Built inactive so its components are not started while being added. The 1 s jump clip,
		// 100 jump distance and stand-up behaviour let zombies jump or get up from lying in the
		// tests.
		GameObject go = new GameObject("Zombie");
		go.SetActive(false);
		go.AddComponent<Destruction>().m_MaxHP = 100f;
		go.AddComponent<Animation>().AddClip(new AnimationClip { length = 1f }, "jump");
		go.AddComponent<AIController>();
		GameObject body = new GameObject("Body");
		body.transform.parent = go.transform;
		body.AddComponent<SkinnedMeshRenderer>();
		go.AddComponent<ZombieHuman>();
		go.AddComponent<ZombieBrain>().m_JumpDistance = 100f;
		go.AddComponent<BehaviorStandUP>();
		return go;
	}

	/// <summary>
	/// Builds the emitter inactive and activates it only after its fields are set, at z = 20. The
	/// last battle test parents it under the object that carries the battle graph.
	/// </summary>
	static ZombieEmitter Emitter(GameObject inPrefab, int inMaxEmitted, HumanDefs.HumanState inState, Transform inParent = null)
	{
		GameObject go = new GameObject("ZombieEmitter");
		go.SetActive(false);
		go.transform.parent = inParent;
		go.transform.position = new Vector3(0f, 0f, 20f);
		ZombieEmitter emitter = go.AddComponent<ZombieEmitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { inPrefab };
		emitter.m_MaxEmitted = inMaxEmitted;
		emitter.m_StateAfterSpawn = inState;
		go.SetActive(true);
		return emitter;
	}

	static List<GameObject> Active(string inName)
	{
		List<GameObject> found = new List<GameObject>();
		// Scans every Transform found and keeps the objects whose name is the given one plus the
		// (Clone) suffix.
		foreach (Transform one in GameObject.FindObjectsOfType(typeof(Transform)))
			if (one.gameObject.name == inName + "(Clone)")
				found.Add(one.gameObject);
		return found;
	}

	[Fact]
	public void EmitterSpawnsAPropWithItsForceAndItLivesItsLifetime()
	{
		GameObject crate = new GameObject("Crate");
		crate.SetActive(false);
		crate.AddComponent<Rigidbody>();
		GameObject go = new GameObject("Emitter");
		go.transform.position = new Vector3(1f, 2f, 3f);
		Emitter emitter = go.AddComponent<Emitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { crate };
		emitter.m_ForceRotation = new Vector3(0f, 2f, 0f);
		emitter.m_LifeTime = 1f;

		// No linear force is set here, yet the prop is expected at the emitter's position with
		// velocity (0,0,5); its angular velocity equals m_ForceRotation.
		emitter.DoOneShot();
		GameObject prop = emitter.GetEmittedObjects()[0];
		Assert.Equal(new Vector3(1f, 2f, 3f), prop.transform.position);
		Assert.Equal(new Vector3(0f, 0f, 5f), prop.rigidbody.velocity);
		Assert.Equal(new Vector3(0f, 2f, 0f), prop.rigidbody.angularVelocity);

		// With a 1 s lifetime the prop still exists at 0.9 s, is destroyed by 1.1 s, and is
		// dropped from the emitter's list.
		EngineLoop.Run(0.9f);
		Assert.True(prop != null);
		EngineLoop.Run(0.2f);
		Assert.True(prop == null);
		Assert.Empty(emitter.GetEmittedObjects());
	}

	[Fact]
	public void ZombieEmitterActivatesItsCachedZombiesSetUpAndStopsAtItsMax()
	{
		GameObject prefab = ZombiePrefab();
		GameObject go = new GameObject("ZombieEmitter");
		go.SetActive(false);
		go.transform.position = new Vector3(0f, 0f, 20f);
		ZombieEmitter emitter = go.AddComponent<ZombieEmitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { prefab };
		emitter.m_MaxEmitted = 2;
		emitter.m_MovementStyle = EmitterDefs.MovementStyle.Crawl;
		emitter.m_DamageMultiplier = 2f;
		emitter.m_BlockJumping = true;
		emitter.m_AttackAfterSpawn = true;
		go.SetActive(true);
		// Activation registers the emitter with the battle manager but spawns nothing yet.
		Assert.True(BattleManager.IsRegistered(emitter));
		Assert.Empty(Active("Zombie"));

		emitter.DoOneShot();
		ZombieHuman zombie = Active("Zombie")[0].GetComponent<ZombieHuman>();
		// After 1 s the zombie carries the emitter's settings. Its damage is doubled, Crawl maps
		// to Slow, and jumping stays blocked despite the 100 jump distance. It has moved from z 20
		// to between 19.4 and 19.6.
		EngineLoop.Run(1f);
		Assert.Equal(2f, zombie.DamageMultiplier);
		Assert.Equal(AIController.EMovementStyle.Slow, zombie.GetComponent<AIController>().m_MovementStyle);
		Assert.InRange(zombie.transform.position.z, 19.4f, 19.6f);
		Assert.False(zombie.IsJumping);

		// Moving the emitter shows that each shot spawns at the emitter's current position, here x
		// = 5.
		go.transform.position = new Vector3(5f, 0f, 20f);
		emitter.DoOneShot();
		List<GameObject> zombies = Active("Zombie");
		Assert.Equal(5f, zombies.Find(one => one != zombie.gameObject).transform.position.x);
		// The third shot is past the max of 2: no new zombie appears, the emitter disables itself
		// and leaves the battle manager, and the battle has raised Start then End.
		emitter.DoOneShot();
		Assert.Equal(2, Active("Zombie").Count);
		Assert.Equal(2, emitter.GetEmittedObjects().Count);
		Assert.False(emitter.enabled);
		Assert.False(BattleManager.IsRegistered(emitter));
		Assert.Equal(new[] { BattleManager.BattleState.Start, BattleManager.BattleState.End }, m_BattleEvents);
	}

	[Fact]
	public void WakeUpZombieSetsEveryLyingZombieToNormal()
	{
		GameObject sector = new GameObject("Sector");
		sector.AddComponent<Sector>().m_Size = new Vector3(100f, 100f, 100f);
		// Reads the sector's private renderer list by reflection. Each zombie spawned as a dead
		// body adds its body renderer to it, and the test expects the list empty once they stand.
		List<SkinnedMeshRenderer> bodies = (List<SkinnedMeshRenderer>)typeof(Sector).GetField("m_TemporaryRenderers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sector.GetComponent<Sector>());
		ZombieEmitter emitter = Emitter(ZombiePrefab(), 2, HumanDefs.HumanState.DeadBody);
		emitter.DoOneShot();
		emitter.DoOneShot();
		Assert.Equal(2, bodies.Count);
		EngineLoop.Run(0.5f);
		// A sound from the player alone does not rouse them: both stay lying and take no target.
		HearManager.OnSoundCreated(m_Player);
		EngineLoop.Run(0.5f);
		List<GameObject> zombies = Active("Zombie");
		foreach (GameObject one in zombies)
		{
			Assert.True(one.GetComponent<Human>().IsLying);
			Assert.False(one.GetComponent<ZombieBrain>().HasTarget);
		}

		GameObject trigger = new GameObject("WakeUp");
		// The trigger's one-shot sets its emitter's zombies to normal. After the next sound they
		// stand and move from z 20 towards the origin.
		WakeUpZombie wakeUp = trigger.AddComponent<WakeUpZombie>();
		wakeUp.m_TargetEmitter = emitter;
		wakeUp.DoOneShot();
		HearManager.OnSoundCreated(m_Player);
		EngineLoop.Run(0.5f);
		foreach (GameObject one in zombies)
		{
			Assert.False(one.GetComponent<Human>().IsLying);
			Assert.True(one.transform.position.z < 20f);
		}
		Assert.Empty(bodies);
	}

	[Fact]
	public void LyingZombieSentToAttackGetsUpOnceItsStandUpBlockIsOver()
	{
		ZombieEmitter emitter = Emitter(ZombiePrefab(), 1, HumanDefs.HumanState.DeadBodyNoPhysics);
		emitter.m_AttackAfterSpawn = true;
		// At 0.5 s the lying position is recorded. At 1.5 s the zombie is still down at that spot,
		// since standing is blocked for 2 s, and at 2.5 s it is up and has moved closer.
		emitter.m_BlockStandUpTime = 2f;
		emitter.DoOneShot();
		Human zombie = Active("Zombie")[0].GetComponent<Human>();

		EngineLoop.Run(0.5f);
		float lyingAt = zombie.transform.position.z;
		EngineLoop.Run(1f);
		Assert.True(zombie.IsLying);
		Assert.Equal(lyingAt, zombie.transform.position.z);
		EngineLoop.Run(1f);
		Assert.False(zombie.IsLying);
		Assert.True(zombie.transform.position.z < lyingAt);
	}

	static EmitterRespawnerBase SpawnPoint(float inZ)
	{
		GameObject go = new GameObject("SpawnPoint");
		go.transform.position = new Vector3(0f, 0f, inZ);
		return go.AddComponent<EmitterRespawnerBase>();
	}

	/// <summary>
	/// Respawners are built inactive with at most 2 at once, so each test can set its own fields
	/// before activation.
	/// </summary>
	static T Respawner<T>(GameObject inPrefab, EmitterRespawnerBase[] inEmitters) where T : Respawner
	{
		GameObject go = new GameObject("Respawner");
		go.SetActive(false);
		T respawner = go.AddComponent<T>();
		respawner.m_Emitters = inEmitters;
		respawner.m_ObjectsToSpawn = new GameObject[] { inPrefab };
		respawner.m_MaxAtOnce = 2;
		return respawner;
	}

	[Fact]
	public void RespawnerSpawnsNearThePlayerUpToItsMaxAtOnce()
	{
		GameObject ghoul = new GameObject("Ghoul");
		ghoul.SetActive(false);
		// Spawn points lie at z 50, 15 and 5, and the test expects both ghouls at 15.
		RespawnerGame respawner = Respawner<RespawnerGame>(ghoul, new[] { SpawnPoint(50f), SpawnPoint(15f), SpawnPoint(5f) });
		respawner.gameObject.SetActive(true);
		Assert.True(BattleManager.IsRegistered(respawner));

		EngineLoop.Run(5f);
		List<GameObject> spawned = Active("Ghoul");
		Assert.Equal(2, spawned.Count);
		foreach (GameObject one in spawned)
			Assert.Equal(15f, one.transform.position.z);

		// Deactivating one ghoul makes room: within 2 s the count of active ghouls is back to 2.
		spawned[0].SetActive(false);
		EngineLoop.Run(2f);
		Assert.Equal(2, Active("Ghoul").Count);
	}

	[Fact]
	public void RespawnerKeepsItsMaxAliveAsKilledZombiesAreCleared()
	{
		GameObject prefab = ZombiePrefab();
		prefab.AddComponent<DisposeDeadBody2_Component>();
		RespawnerGame respawner = Respawner<RespawnerGame>(prefab, new[] { SpawnPoint(15f) });
		respawner.m_MaxAtOnce = 3;
		respawner.gameObject.SetActive(true);
		EngineLoop.Run(4f);
		for (int i = 0; i < 4; i++)
		{
			GameObject zombie = Active("Zombie")[0];
			// Each zombie killed with 1000 damage is gone within 12 s, with the dead-body disposal
			// component on the prefab, and is replaced so three stay active. This is repeated four
			// times.
			zombie.GetComponent<Destruction>().DoDamage(1000f, Destruction.DamageType.Killer, new Destruction.HitInfo(m_Player.gameObject, zombie, zombie.transform.position, Vector3.forward, -Vector3.forward));
			EngineLoop.Run(12f);
			Assert.True(zombie == null);
			Assert.Equal(3, Active("Zombie").Count);
		}
	}

	[Fact]
	public void LastZombieOfABattleGetsItsEmitterSettingsBeforeTheBattleEnds()
	{
		GameObject battle = new GameObject("Battle");
		List<string> events = new List<string>();
		uScript_OnBattleStateChanged graph = battle.AddComponent<uScript_OnBattleStateChanged>();
		graph.BattleStart += (o, e) => events.Add("Start");
		// Battle End deactivates the object holding the emitter. The zombie is already expected to
		// carry damage 2.5, lie down and move Slow, so the emitter's settings are applied before
		// End is raised.
		graph.BattleEnd += (o, e) => { events.Add("End"); battle.SetActive(false); };
		ZombieEmitter emitter = Emitter(ZombiePrefab(), 1, HumanDefs.HumanState.DeadBody, battle.transform);
		emitter.m_MovementStyle = EmitterDefs.MovementStyle.Crawl;
		emitter.m_DamageMultiplier = 2.5f;
		emitter.DoOneShot();
		EngineLoop.Run(0.1f);
		Human zombie = Active("Zombie")[0].GetComponent<Human>();
		Assert.Equal(2.5f, zombie.DamageMultiplier);
		Assert.True(zombie.IsLying);
		Assert.Equal(AIController.EMovementStyle.Slow, zombie.GetComponent<AIController>().m_MovementStyle);
		Assert.Equal(new[] { "Start", "End" }, events);
	}

	[Fact]
	public void SurvivalPresetAddsItsSpawnsAndRaisesMaxAtOnce()
	{
		GameObject ghoul = new GameObject("Ghoul");
		ghoul.SetActive(false);
		GameObject runner = new GameObject("Runner");
		runner.SetActive(false);
		RespawnerSurvive respawner = Respawner<RespawnerSurvive>(ghoul, new[] { SpawnPoint(15f) });
		// A preset with one runner and no prone-only spawns. Activating preset 0 raises the max at
		// once from 2 to 3, and a single runner joins the two ghouls.
		RespawnerSurvive.EmitterHolderSurvive preset = new RespawnerSurvive.EmitterHolderSurvive();
		preset.m_ObjectsToSpawn = new GameObject[] { runner };
		preset.m_ObjectsToSpawnProneOnly = new GameObject[0];
		respawner.m_AdditionalPresets = new[] { preset };
		respawner.gameObject.SetActive(true);
		EngineLoop.Run(5f);
		Assert.Equal(2, Active("Ghoul").Count);
		Assert.Empty(Active("Runner"));

		respawner.ActivatePreset(0);
		EngineLoop.Run(5f);
		Assert.Equal(3, respawner.m_MaxAtOnce);
		Assert.Single(Active("Runner"));
	}

	[Fact]
	public void ProneSpawnPointLaysDownOnlyZombiesThatCanGetUp()
	{
		GameObject stander = new GameObject("Stander");
		stander.SetActive(false);
		RespawnerGame respawner = Respawner<RespawnerGame>(stander, new[] { SpawnPoint(15f) });
		// A prone spawn point spawns only from the prone-only list, so the stander never appears
		// and the zombie arrives lying. A sound from the player makes it stand.
		respawner.m_Emitters[0].m_Prone = true;
		respawner.m_ObjectsToSpawnProneOnly = new GameObject[] { ZombiePrefab() };
		respawner.gameObject.SetActive(true);
		EngineLoop.Run(0.5f);
		Assert.Empty(Active("Stander"));
		Human zombie = Active("Zombie")[0].GetComponent<Human>();
		Assert.True(zombie.IsLying);

		HearManager.OnSoundCreated(m_Player);
		EngineLoop.Run(0.5f);
		Assert.False(zombie.IsLying);
	}
}
