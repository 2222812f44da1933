/*
 * Runs two uScript level graphs in a scene built in code and checks, frame by frame, what they do
 * to the player, his weapons, the cameras, speech, spawning and objectives. The constructor marks
 * every objective Finished and turns bullet time on. It creates the uScript master, the player
 * with three enabled weapons, the camera profile manager, the cutscene camera and an animated
 * cutscene object with a child named CamRef. Each test fills a graph component's ExposedVariables
 * while its object is inactive, activates it and sends OnTriggerEnter with the player's collider.
 * It then reads speech with Lines, which records each new clip name on the given audio sources.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelGraphTests
{
	/// <summary>
	/// Scene parts the tests assert on or pass around: the player, his inventory, the collider sent
	/// to triggers and the cutscene object.
	/// </summary>
	readonly vp_FPSPlayer m_Player;
	readonly PlayerInventory m_Inventory;
	readonly Collider m_PlayerCollider;
	readonly GameObject m_Cutscene;

	/// <summary>
	/// The scene around a level graph: the uScript master, the player with his inventory and
	/// camera, the cutscene camera, and an animated object whose clip "Intro" lasts 3 s.
	/// </summary>
	public LevelGraphTests()
	{
		EngineLoop.Reset();
		// Every objective starts Finished, so only objectives later set in progress, by a graph or
		// by the test, can yield helpers.
		foreach (ObjectiveDefs.ObjectivesAll id in Enum.GetValues(typeof(ObjectiveDefs.ObjectivesAll)))
			ObjectiveManager.SetObjectiveState((int)id, ObjectiveManager.ObjectiveState.Finished);
		// On at the start, so the intro test can see the graph turn it off.
		BulletTime.IsEnabled = true;
		new GameObject("_uScript").AddComponent<uScript_MasterComponent>();

		GameObject fps_camera;
		m_Player = TestScene.Player(out m_Inventory, out fps_camera);
		// Passed as the argument of OnTriggerEnter to represent the player entering a trigger.
		m_PlayerCollider = m_Player.gameObject.AddComponent<Collider>();
		// Three weapons, all enabled, with only the Paralyzer Small; the intro graph is expected
		// to leave Hands on and turn the other two off.
		foreach (WeaponDefs.WeaponID id in new[] { WeaponDefs.WeaponID.Hands, WeaponDefs.WeaponID.Paralyzer, WeaponDefs.WeaponID.ChainSaw })
		{
			WeaponDefs.WeaponHolder weapon = new WeaponDefs.WeaponHolder();
			weapon.m_WeaponID = id;
			weapon.m_WeaponSize = id == WeaponDefs.WeaponID.Paralyzer ? WeaponDefs.WeaponSize.Small : WeaponDefs.WeaponSize.Large;
			weapon.m_Enabled = true;
			m_Inventory.m_Weapons.Add(weapon);
		}

		GameObject profiles = new GameObject("CameraProfileManager");
		profiles.AddComponent<CameraProfileManager>().m_PlayerCamera = fps_camera.AddComponent<Camera>();
		GameObject cutscene_camera = new GameObject("CutsceneCamera");
		cutscene_camera.AddComponent<Camera>();
		cutscene_camera.AddComponent<Animation>();
		cutscene_camera.AddComponent<CameraBehavior>();

		m_Cutscene = new GameObject("Cutscene");
		// A 3 s clip named Intro; the graphs receive it through ClipName, and CamRef is the child
		// they are given by name through CameraReference.
		m_Cutscene.AddComponent<Animation>().AddClip(new AnimationClip { name = "Intro", length = 3f }, "Intro");
		new GameObject("CamRef").transform.parent = m_Cutscene.transform;
	}

	static GameObject At(string inName, Vector3 inPosition)
	{
		GameObject go = new GameObject(inName);
		go.transform.position = inPosition;
		return go;
	}

	static string Playing(GameObject inSource)
	{
		// Null when the object has no AudioSource or the source has no clip.
		AudioSource source = inSource.GetComponent<AudioSource>();
		return source != null && source.clip != null ? source.clip.name : null;
	}

	/// <summary>
	/// Runs frames for inSeconds and lists the speech lines as they start on inSources.
	/// </summary>
	static List<string> Lines(float inSeconds, params GameObject[] inSources)
	{
		List<string> lines = new List<string>();
		// Starting values, so a clip already playing when Lines begins is not listed.
		string[] last = Array.ConvertAll(inSources, Playing);
		// Steps in 1/60 s frames until inSeconds has elapsed, checking every source after each
		// frame.
		for (float t = 0f; t < inSeconds; t += 1f / 60f)
		{
			EngineLoop.Step(1f / 60f);
			for (int i = 0; i < inSources.Length; i++)
			{
				string line = Playing(inSources[i]);
				// Only changes are recorded, so a clip that keeps playing is listed once; a change
				// to no clip is recorded as null.
				if (line != last[i])
					lines.Add(last[i] = line);
			}
		}
		return lines;
	}

	[Fact]
	public void IntroGraphRunsTheCutsceneTheVoiceOverAndTheTutorialStart()
	{
		GameObject trigger = new GameObject("Trigger");
		GameObject look = At("Look", new Vector3(10f, 0f, 0f));
		GameObject script = new GameObject("Script");
		GameObject entity = new GameObject("Entity");
		int disabled = 0;
		entity.AddComponent<uScript_BehaviorCustom>().OnDisable += (o, e) => ++disabled;
		GameObject emitter = new GameObject("SoundEmitter");
		GameObject spawner = new GameObject("Spawner");
		GameObject spawner_pos = At("SpawnerPos", new Vector3(3f, 1f, 2f));
		ObjectiveHelper helper = At("Helper", Vector3.zero).AddComponent<ObjectiveHelper>();
		helper.m_ObjectiveID = ObjectiveDefs.ObjectivesAll.AW00_P_Obj1;

		GameObject graph = new GameObject("Script_AW00_01");
		// Inactive while the exposed variables are assigned, so the graph starts only with all of
		// them in place.
		graph.SetActive(false);
		Script_AW00_01 vars = graph.AddComponent<Script_AW00_01_Component>().ExposedVariables;
		vars.Trigger = trigger;
		vars.Animation = m_Cutscene;
		vars.ClipName = "Intro";
		vars.CameraReference = "CamRef";
		vars.Look = look;
		vars.Scripts = new[] { script };
		vars.EntityToDisable = new[] { entity };
		vars.SoundEmitter = emitter;
		vars.AnimSoundParticleSpawner = spawner;
		vars.AnimSoundParticleSpawnerPos = spawner_pos;
		graph.SetActive(true);

		// After one frame of the graph's start, only Hands is expected to stay enabled.
		EngineLoop.Step(0.02f);
		Assert.True(m_Inventory.GetWeapon(WeaponDefs.WeaponID.Hands).m_Enabled);
		Assert.False(m_Inventory.GetWeapon(WeaponDefs.WeaponID.Paralyzer).m_Enabled);
		Assert.False(m_Inventory.GetWeapon(WeaponDefs.WeaponID.ChainSaw).m_Enabled);

		// No frame runs between the trigger and these asserts, so HP, the Intro clip and bullet
		// time must change within the trigger call itself.
		trigger.SendMessage("OnTriggerEnter", m_PlayerCollider);
		Assert.Equal(101f, m_Player.GetHP());
		Assert.True(m_Cutscene.GetComponent<Animation>().IsPlaying("Intro"));
		Assert.False(BulletTime.IsEnabled);

		// Speech plays on the UScriptUtilityBehavior object; in the first second three lines start
		// in order, the spawner is moved onto its position object, and the script and entity are
		// not yet touched.
		GameObject voice = UScriptUtilityBehavior.Get().gameObject;
		Assert.Equal(new List<string> { "AWA00_009.S", "AWA00_010.S", "AWA00_011.S" }, Lines(1f, voice));
		Assert.Equal(spawner_pos.transform.position, spawner.transform.position);
		Assert.True(script.activeSelf);
		Assert.Equal(0, disabled);

		// At 3.2 s the 3 s clip is over: the yaw is expected at 90 to one decimal, the script
		// object is off, the entity's OnDisable has run once, and the objective's helper is the
		// valid one.
		EngineLoop.Run(2.2f);
		Assert.Equal(90f, m_Player.Camera.Yaw, 1);
		Assert.False(script.activeSelf);
		Assert.Equal(1, disabled);
		Assert.Equal(new List<ObjectiveHelper> { helper }, ObjectiveManager.GetMostValidObjectiveHelpers());
		Assert.Equal("AWA00_001.S", Playing(emitter));

		// 2 s after 001.S starts, AWA00_001; 3 s after 001.S, 002.S from the emitter; then the
		// reminder loop: 5 s, 003.S, 002.S, 5 s, 003.S, 002.S ...
		Assert.Equal(new List<string> { "AWA00_001", "AWA00_002.S", "AWA00_003.S", "AWA00_002.S", "AWA00_003.S", "AWA00_002.S" }, Lines(13.5f, voice, emitter));
	}

	[Fact]
	public void FirstFightGraphRunsTheCutsceneForcesTheBattleAndUpdatesTheObjectives()
	{
		GameObject hud = TestScene.Messages().gameObject;

		// A 5 s clip under the same name Intro, so this graph's cutscene lasts longer than the
		// intro test's.
		m_Cutscene.GetComponent<Animation>().AddClip(new AnimationClip { name = "Intro", length = 5f }, "Intro");
		GameObject trigger = new GameObject("Trigger");
		GameObject root = new GameObject("Root");
		GameObject script = new GameObject("Script");
		script.SetActive(false);
		GameObject turn_off = new GameObject("TurnOff");
		ObjectiveHelper helper = At("Helper", Vector3.zero).AddComponent<ObjectiveHelper>();
		helper.m_ObjectiveID = ObjectiveDefs.ObjectivesAll.AW00_P_Obj5;
		// Obj4 is in progress with its first helper active before the graph starts; at the end
		// only the Obj5 helper is expected.
		At("Helper4", Vector3.zero).AddComponent<ObjectiveHelper>().m_ObjectiveID = ObjectiveDefs.ObjectivesAll.AW00_P_Obj4;
		ObjectiveManager.SetObjectiveState((int)ObjectiveDefs.ObjectivesAll.AW00_P_Obj4, ObjectiveManager.ObjectiveState.InProgress);
		ObjectiveManager.ActiveFirstHelper((int)ObjectiveDefs.ObjectivesAll.AW00_P_Obj4);

		// the battle: the graph's object, with the zombie spawner under it
		GameObject graph = new GameObject("Script_AW00_04");
		graph.SetActive(false);
		GameObject spawner = new GameObject("ZombieEmitter");
		spawner.transform.parent = graph.transform;
		spawner.transform.position = new Vector3(0f, 0f, 20f);
		ZombieEmitter emitter = spawner.AddComponent<ZombieEmitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { SpawningTests.ZombiePrefab() };
		// At most two zombies, so the test's single DoOneShot after the first emission is the
		// spawner's last.
		emitter.m_MaxEmitted = 2;
		TriggerSensor_Wrapper sensor = new GameObject("SpawnAfterCutscene").AddComponent<TriggerSensor_Wrapper>();
		// The sensor's target is the emitter; the test expects no zombie during the cutscene and
		// one after it.
		sensor.m_Targets = new OneShotMonoBehaviour[] { emitter };

		Script_AW00_04 vars = graph.AddComponent<Script_AW00_04_Component>().ExposedVariables;
		vars.Trigger = trigger;
		vars.RootGameObject = root;
		vars.Animation = m_Cutscene;
		vars.m_ClipName = "Intro";
		vars.CameraReference = "CamRef";
		vars.Look = At("Look", new Vector3(0f, 0f, -10f));
		vars.Script = script;
		vars.TurnOffAfterAnimation = new[] { turn_off };
		vars.SpawnAfterCutscene = sensor.gameObject;
		graph.SetActive(true);

		// A tenth of a second in, the graph has turned the root off, and the trigger turns it on
		// again.
		EngineLoop.Run(0.1f);
		Assert.False(root.activeSelf);

		trigger.SendMessage("OnTriggerEnter", m_PlayerCollider);
		Assert.True(root.activeSelf);
		Assert.True(m_Cutscene.GetComponent<Animation>().IsPlaying("Intro"));
		// Over 3.2 s only AWA00_006 starts on the speech object, and nothing has been emitted yet.
		Assert.Equal(new List<string> { "AWA00_006" }, Lines(3.2f, UScriptUtilityBehavior.Get().gameObject));
		Assert.Equal(0, emitter.EmittedObjectsCount);

		List<vp_FPSPlayer> heard = new List<vp_FPSPlayer>();
		// Collects HearManager's reports over the next 2 s; the handler is removed afterwards, and
		// exactly one report, for this player, is expected.
		HearManager.OnSoundHeardDelegate hear = inPlayer => heard.Add(inPlayer);
		HearManager.OnSoundHeard += hear;
		EngineLoop.Run(2f);
		HearManager.OnSoundHeard -= hear;
		Assert.Equal(new List<vp_FPSPlayer> { m_Player }, heard);
		// 180 and -180 are the same heading, so only the magnitude is compared.
		Assert.Equal(180f, Mathf.Abs(m_Player.Camera.Yaw), 1);
		Assert.False(turn_off.activeSelf);
		Assert.Equal(1, emitter.EmittedObjectsCount);
		// Three more seconds: the HUD label shows the speech text AWA00_009.T while the graph is
		// still active.
		EngineLoop.Run(3f);
		Assert.Equal(SpeechTable.GetSpeech("AWA00_009.T"), hud.GetComponentInChildren<UILabel>().text);
		Assert.True(graph.activeSelf);
		Assert.False(script.activeSelf);

		// the spawner's last zombie ends the battle, with no small weapon at hand
		m_Inventory.DeactivateWeapon(WeaponDefs.WeaponID.Paralyzer);
		// The second emission reaches m_MaxEmitted; one frame later the Obj5 helper is the valid
		// one, the graph object is off and the script object is back on.
		emitter.DoOneShot();
		EngineLoop.Step(0.02f);
		Assert.Equal(new List<ObjectiveHelper> { helper }, ObjectiveManager.GetMostValidObjectiveHelpers());
		Assert.False(graph.activeSelf);
		Assert.True(script.activeSelf);
		// With Obj5 finished no objective is in progress, and the call is expected to return null,
		// not an empty list.
		ObjectiveManager.SetObjectiveState((int)ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, ObjectiveManager.ObjectiveState.Finished);
		Assert.Null(ObjectiveManager.GetMostValidObjectiveHelpers());
	}
}
