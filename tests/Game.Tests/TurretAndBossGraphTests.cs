/*
 * Runs the AW01_09 and AW02_07 level graphs against hand-built scene objects and checks their
 * timing through EngineLoop. Each test sets the graph's exposed variables, activates the graph
 * object and lets one step pass. It then fires game events, such as turret damage and behavior
 * messages, and asserts speech clip names, object activation, door behavior events and objective
 * helpers at set times. Objective state is static and shared, so the constructor resets it before
 * every test. The helpers below create objective helpers, read the current speech clip, send
 * behavior messages and record a door's Enable, On and Disable events in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TurretAndBossGraphTests
{
	public TurretAndBossGraphTests()
	{
		EngineLoop.Reset();
		// the objectives' state is static: every objective starts finished
		foreach (ObjectiveDefs.ObjectivesAll id in Enum.GetValues(typeof(ObjectiveDefs.ObjectivesAll)))
			ObjectiveManager.SetObjectiveState((int)id, ObjectiveManager.ObjectiveState.Finished);
	}

	static GameObject Object(string inName, bool inActive)
	{
		GameObject go = new GameObject(inName);
		go.SetActive(inActive);
		return go;
	}

	/// <summary>
	/// Creates a helper for the objective on a new object. StartObjective uses one as the active
	/// helper, and the turret test keeps a second one for the objective that follows.
	/// </summary>
	static ObjectiveHelper Helper(ObjectiveDefs.ObjectivesAll inID)
	{
		ObjectiveHelper helper = new GameObject("Helper").AddComponent<ObjectiveHelper>();
		helper.m_ObjectiveID = inID;
		return helper;
	}

	/// <summary>
	/// The helper is created before the state change and the ActiveFirstHelper call, so a helper
	/// for the objective exists when it is activated.
	/// </summary>
	static void StartObjective(ObjectiveDefs.ObjectivesAll inID)
	{
		Helper(inID);
		ObjectiveManager.SetObjectiveState((int)inID, ObjectiveManager.ObjectiveState.InProgress);
		ObjectiveManager.ActiveFirstHelper((int)inID);
	}

	/// <summary>
	/// Returns the name of the clip on the utility object's AudioSource, or null when there is no
	/// source or no clip. Tests use it to tell which speech line is playing.
	/// </summary>
	static string Speech()
	{
		AudioSource audio = UScriptUtilityBehavior.Get().GetComponent<AudioSource>();
		return audio != null && audio.clip != null ? audio.clip.name : null;
	}

	/// <summary>
	/// Delivers a behavior event through SendMessage to OnBehaviorMessage rather than calling a
	/// receiver directly.
	/// </summary>
	static void Send(GameObject inTarget, uScript_BehaviorCustomReceiver.BehaviorEvent inEvent)
	{
		uScript_BehaviorCustomReceiver.BehaviorMessage message = new uScript_BehaviorCustomReceiver.BehaviorMessage();
		message.m_Event = inEvent;
		inTarget.SendMessage("OnBehaviorMessage", message);
	}

	/// <summary>
	/// Adds a uScript_BehaviorCustom to the target and records its Enable, On and Disable events in
	/// the order they are raised, so a test can compare the whole sequence.
	/// </summary>
	static List<string> Events(GameObject inTarget)
	{
		List<string> events = new List<string>();
		uScript_BehaviorCustom behavior = inTarget.AddComponent<uScript_BehaviorCustom>();
		behavior.OnEnable += (sender, args) => events.Add("Enable");
		behavior.OnMessageOn += (sender, args) => events.Add("On");
		behavior.OnDisable += (sender, args) => events.Add("Disable");
		return events;
	}

	[Fact]
	public void AW01_09DestroyedTurretFinishesTheObjectiveAndOpensTheWayOnce()
	{
		GameObject turret = new GameObject("Turret");
		Destruction destruction = turret.AddComponent<Destruction>();
		GameObject door = new GameObject("Door");
		List<string> doorEvents = Events(door);
		GameObject zombies = Object("NewZombies", false);
		GameObject sloMo = Object("Script_Slo_Mo", false);
		StartObjective(ObjectiveDefs.ObjectivesAll.AW01_P_Obj7);
		ObjectiveHelper next = Helper(ObjectiveDefs.ObjectivesAll.AW01_P_Obj8);

		// The graph is created inactive and activated only once all exposed variables are set; one
		// step then lets it start.
		GameObject graph = Object("uScript_AW01_09", false);
		Script_AW01_09 script = graph.AddComponent<Script_AW01_09_Component>().ExposedVariables;
		script.Turret = turret;
		script.Door = door;
		script.NewZombies = zombies;
		script.Script_Slo_Mo = sloMo;
		graph.SetActive(true);
		EngineLoop.Step(0.1f);

		// Two 60-point hits are used. After the first, the turret objective's helper is still
		// valid and nothing is said; the second destroys the turret.
		destruction.DoDamage(60f, Destruction.DamageType.Bullet, null);
		EngineLoop.Run(3f);
		Assert.NotNull(ObjectiveManager.GetMostValidObjectiveHelpers());
		Assert.Null(Speech());

		destruction.DoDamage(60f, Destruction.DamageType.Bullet, null);
		// Right after the second hit no helper is valid: the turret objective is done and the next
		// one is not yet active.
		Assert.Null(ObjectiveManager.GetMostValidObjectiveHelpers());
		// Speech begins between 1.9 s and 2.1 s after destruction, together with the zombies,
		// while the door waits longer.
		EngineLoop.Run(1.9f);
		Assert.Null(Speech());
		EngineLoop.Run(0.2f);
		Assert.Equal("AWA01_010.W", Speech());
		Assert.True(zombies.activeSelf);
		Assert.Empty(doorEvents);

		// By about 3.3 s the door has been enabled and switched on, the next objective's helper is
		// the only valid one, and slow motion is active.
		EngineLoop.Run(1.2f);
		Assert.Equal(new List<string> { "Enable", "On" }, doorEvents);
		Assert.Equal(new List<ObjectiveHelper> { next }, ObjectiveManager.GetMostValidObjectiveHelpers());
		Assert.True(sloMo.activeSelf);

		// the turret is destroyed once: further hits start nothing again
		zombies.SetActive(false);
		destruction.DoDamage(60f, Destruction.DamageType.Bullet, null);
		EngineLoop.Run(5f);
		// The zombies were switched off by hand, so finding them still off shows the sequence did
		// not run a second time, and the door keeps its two events.
		Assert.False(zombies.activeSelf);
		Assert.Equal(2, doorEvents.Count);
	}

	[Fact]
	public void AW01_09FirstDummyDoorMessageTurnsTheSpawnerOn()
	{
		GameObject dummyDoor = new GameObject("DummyDoor");
		GameObject spawner = Object("Spawner", false);
		GameObject graph = Object("uScript_AW01_09", false);
		Script_AW01_09 script = graph.AddComponent<Script_AW01_09_Component>().ExposedVariables;
		script.DummyDoor = dummyDoor;
		script.Spawner = spawner;
		graph.SetActive(true);
		EngineLoop.Step(0.1f);

		// Off leaves the spawner off and Toggle turns it on. Once the spawner is switched off by
		// hand, a later On does not turn it on again.
		Send(dummyDoor, uScript_BehaviorCustomReceiver.BehaviorEvent.Off);
		Assert.False(spawner.activeSelf);
		Send(dummyDoor, uScript_BehaviorCustomReceiver.BehaviorEvent.Toggle);
		Assert.True(spawner.activeSelf);

		spawner.SetActive(false);
		Send(dummyDoor, uScript_BehaviorCustomReceiver.BehaviorEvent.On);
		Assert.False(spawner.activeSelf);
	}

	[Fact]
	public void AW02_07TriggerStartsTheBossCutsceneThenItsBattle()
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<vp_FPSPlayer>();
		GameObject playerPosition = new GameObject("Player_Position_Object");
		playerPosition.transform.position = new Vector3(10f, 0f, 5f);
		GameObject cutsceneCamera = new GameObject("CutsceneCamera");
		Camera camera = cutsceneCamera.AddComponent<Camera>();
		cutsceneCamera.AddComponent<CameraBehavior>();
		GameObject animation = new GameObject("RazorIntro");
		animation.AddComponent<Animation>().AddClip(new AnimationClip { length = 4f }, "Razor_Intro");
		GameObject razor = Object("Razor", false);
		GameObject razorPrefab = Object("RazorPrefab", false);
		Emitter emitter = new GameObject("RazorEmitter").AddComponent<Emitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { razorPrefab };
		GameObject spawnRazor = new GameObject("SpawnRazor");
		// The spawn trigger targets the emitter, and the test later expects exactly one object
		// emitted from it.
		spawnRazor.AddComponent<TriggerSensor_Wrapper>().m_Targets = new OneShotMonoBehaviour[] { emitter };
		GameObject doorCamStart = new GameObject("Door_Cam_Start");
		List<string> doorEvents = Events(doorCamStart);
		GameObject triggerStart = new GameObject("Trigger_Start");
		GameObject sloMo = new GameObject("SloMo_Script");
		GameObject achievementGuard = Object("AchievementGuard", false);
		GameObject battleScript = Object("Script", false);
		StartObjective(ObjectiveDefs.ObjectivesAll.AW02_P_Obj4);
		// Collects every player HearManager reports. The handler goes on a static event, so it is
		// removed at the end of the test.
		List<vp_FPSPlayer> heard = new List<vp_FPSPlayer>();
		HearManager.OnSoundHeardDelegate hear = source => heard.Add(source);
		HearManager.OnSoundHeard += hear;

		GameObject graph = Object("uScript_AW02_07", false);
		Script_AW02_07 script = graph.AddComponent<Script_AW02_07_Component>().ExposedVariables;
		script.Player = player;
		script.Player_Position_Object = playerPosition;
		script.Animation = animation;
		script.RazorClipName = "Razor_Intro";
		script.RazorGameObject = razor;
		script.SpawnRazor = spawnRazor;
		script.Door_Cam_Start = doorCamStart;
		script.Trigger_Start = triggerStart;
		script.SloMo_Script = sloMo;
		script.AchievementGuard = achievementGuard;
		script.Script = battleScript;
		graph.SetActive(true);
		EngineLoop.Step(0.1f);

		// The trigger's On starts everything at once: first speech, razor shown, achievement guard
		// on, slow motion off and no valid objective helper. The cutscene camera is enabled by the
		// next step.
		Send(triggerStart, uScript_BehaviorCustomReceiver.BehaviorEvent.On);
		Assert.Equal("AWA02_007.W", Speech());
		Assert.False(sloMo.activeSelf);
		Assert.True(achievementGuard.activeSelf);
		Assert.Null(ObjectiveManager.GetMostValidObjectiveHelpers());
		Assert.True(razor.activeSelf);
		EngineLoop.Step(0.1f);
		Assert.True(camera.enabled);

		// At 2.9 s after the trigger the player is still at the origin and the door untouched. By
		// 3.4 s the second speech plays, the player stands at the position object and the door got
		// Disable. By 4.4 s, past the 4 s intro clip, the cutscene camera is off, the intro razor
		// hidden, one razor emitted, the battle script active and the player heard once.
		EngineLoop.Run(2.8f);
		Assert.Equal("AWA02_007.W", Speech());
		Assert.Equal(Vector3.zero, player.transform.position);
		Assert.Empty(doorEvents);
		EngineLoop.Run(0.5f);
		Assert.Equal("AWA02_008.W", Speech());
		Assert.Equal(new Vector3(10f, 0f, 5f), player.transform.position);
		Assert.Equal(new List<string> { "Disable" }, doorEvents);
		Assert.True(razor.activeSelf);
		Assert.Empty(emitter.GetEmittedObjects());

		EngineLoop.Run(1f);
		Assert.False(camera.enabled);
		Assert.False(razor.activeSelf);
		Assert.Single(emitter.GetEmittedObjects());
		Assert.True(battleScript.activeSelf);
		Assert.Equal(new List<vp_FPSPlayer> { player.GetComponent<vp_FPSPlayer>() }, heard);

		// the trigger starts the cutscene once
		Send(triggerStart, uScript_BehaviorCustomReceiver.BehaviorEvent.Toggle);
		// The razor stays hidden after the second trigger message, showing the intro did not run
		// again.
		Assert.False(razor.activeSelf);
		HearManager.OnSoundHeard -= hear;
	}
}
