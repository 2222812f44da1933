/*
 * Tests uScript action nodes for cutscenes, bullet time, earthquakes, messages, one-shots,
 * animation lookup, scripted moves, particles, HOTween toggling and emitters. Node<T> creates a
 * node and parents it to a shared graph object. The finished events of several nodes all feed the
 * one m_Finished counter. Each test calls a node's input methods, advances EngineLoop with Run or
 * Step, and asserts the state of cameras, time scale, transforms, widgets, particles or tweens.
 */
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class uScriptFxNodeTests
{
	readonly GameObject m_Graph;
	/// <summary>
	/// Counts every finished event hooked to OnFinished. xUnit builds a new instance for each test,
	/// so it starts at 0 every time.
	/// </summary>
	int m_Finished;

	public uScriptFxNodeTests()
	{
		EngineLoop.Reset();
		// Bullet time is enabled for every test in the class; the bullet-time test depends on it
		// to see the scale change.
		BulletTime.IsEnabled = true;
		m_Graph = new GameObject("Graph");
	}

	T Node<T>() where T : uScriptLogic, new()
	{
		T node = new T();
		// SetParent ties the node to the graph object before any of its inputs is called.
		node.SetParent(m_Graph);
		return node;
	}

	void OnFinished(object inSender, System.EventArgs inArgs)
	{
		++m_Finished;
	}

	/// <summary>The player's camera under a CameraProfileManager, and the cutscene camera.</summary>
	static CameraBehavior CutsceneCamera(out Camera outPlayerCamera)
	{
		GameObject profiles = new GameObject("CameraProfileManager");
		// The manager is kept inactive until m_PlayerCamera is set, so the field is in place when
		// the component is enabled.
		profiles.SetActive(false);
		outPlayerCamera = new GameObject("PlayerCamera").AddComponent<Camera>();
		profiles.AddComponent<CameraProfileManager>().m_PlayerCamera = outPlayerCamera;
		profiles.SetActive(true);
		GameObject camera = new GameObject("CutsceneCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		// The cutscene camera is set up inactive in the same way, so CameraBehavior has its fader
		// before the object activates.
		camera.SetActive(false);
		CameraBehavior behavior = camera.AddComponent<CameraBehavior>();
		behavior.m_Fader = new GameObject("Fader").AddComponent<UIWidget>();
		camera.SetActive(true);
		return behavior;
	}

	[Fact]
	public void CutsceneNodePlaysTheCameraClipAndRaisesFinishedOnceWhenItEnds()
	{
		Camera player_camera;
		CameraBehavior behavior = CutsceneCamera(out player_camera);
		Animation animation = behavior.GetComponent<Animation>();
		uScriptAct_Cutscene node = Node<uScriptAct_Cutscene>();
		node.FinishedPlaying += OnFinished;

		// The clip lasts 2 s. At 1 s it plays on the cutscene camera with the player camera off.
		// By 4 s Finished has fired once, the player camera is back and the fader alpha is 0.
		node.Activate(new AnimationClip { name = "Intro", length = 2f });
		EngineLoop.Run(1f);
		Assert.True(animation.IsPlaying("Intro"));
		Assert.True(behavior.GetComponent<Camera>().enabled);
		Assert.False(player_camera.enabled);
		EngineLoop.Run(3f);
		Assert.Equal(1, m_Finished);
		Assert.True(player_camera.enabled);
		Assert.Equal(0f, behavior.m_Fader.alpha);

		node.Activate(new AnimationClip { name = "Intro", length = 2f });
		EngineLoop.Run(1f);
		// Deactivate mid-clip stops the animation and restores the player camera at once, and
		// Finished is still counted once more.
		node.Deactivate(null);
		Assert.False(animation.isPlaying);
		Assert.True(player_camera.enabled);
		EngineLoop.Run(3f);
		Assert.Equal(2, m_Finished);
	}

	[Fact]
	public void CutsceneComplexNodePlaysTheNamedClipWithTheCameraOnItsReference()
	{
		Camera player_camera;
		CameraBehavior behavior = CutsceneCamera(out player_camera);
		GameObject scene = new GameObject("Scene");
		Animation animation = scene.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { name = "Fly", length = 2f }, "Fly");
		GameObject reference = new GameObject("CameraRef");
		reference.transform.parent = scene.transform;
		reference.transform.position = new Vector3(1f, 2f, 3f);
		uScriptAct_CutsceneComplex node = Node<uScriptAct_CutsceneComplex>();
		node.FinishedPlaying += OnFinished;

		// Plays Fly on the scene's Animation, with the cutscene camera at the position of the
		// CameraRef child.
		node.Activate(scene, "Fly", "CameraRef", false);
		EngineLoop.Run(1f);
		Assert.True(animation.IsPlaying("Fly"));
		Assert.Equal(reference.transform.position, behavior.transform.position);
		Assert.False(player_camera.enabled);
		// Finished by 2.5 s, after the 2 s clip ends.
		EngineLoop.Run(1.5f);
		Assert.Equal(1, m_Finished);
		Assert.True(player_camera.enabled);

		node.Activate(scene, "Fly", "CameraRef", false);
		EngineLoop.Step(0.1f);
		// Deactivating after 0.1 s ends the clip and still raises Finished once.
		node.Deactivate(scene, "Fly", "CameraRef", false);
		Assert.False(animation.isPlaying);
		EngineLoop.Run(3f);
		Assert.Equal(2, m_Finished);
	}

	[Fact]
	public void BulletTimeNodeSlowsTheWorldForTheDurationUnlessDisabled()
	{
		uScriptAct_BulletTime node = Node<uScriptAct_BulletTime>();
		// With a duration of 2, time is slowed to DefaultTimeScale at 1 s and back to 1 by 2.1 s.
		node.Activate(2f);
		EngineLoop.Run(1f);
		Assert.Equal(BulletTime.DefaultTimeScale, Time.timeScale);
		EngineLoop.Run(1.1f);
		Assert.Equal(1f, Time.timeScale);

		// A duration of -1 keeps the slow motion until Deactivate, which restores a scale of 1 at
		// once and for good.
		node.Activate(-1f);
		EngineLoop.Run(1f);
		Assert.Equal(BulletTime.DefaultTimeScale, Time.timeScale);
		node.Deactivate(-1f);
		Assert.Equal(1f, Time.timeScale);
		EngineLoop.Run(3f);
		Assert.Equal(1f, Time.timeScale);

		// While the node is disabled, Activate has no effect; after Enable it slows time again.
		node.Disable(-1f);
		node.Activate(-1f);
		EngineLoop.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		node.Enable(-1f);
		node.Activate(-1f);
		EngineLoop.Run(1f);
		Assert.Equal(BulletTime.DefaultTimeScale, Time.timeScale);
	}

	[Fact]
	public void EarthQuakeNodeShakesTheCameraAndPushesThePlayerUntilStopped()
	{
		GameObject camera;
		GameObject player = TestScene.ControlledPlayer(out camera);
		uScriptAct_EarthQuake node = Node<uScriptAct_EarthQuake>();

		// Shake1 shakes only the camera, so the player stays at the origin. With 2 as its first
		// argument, the camera is at rest by 2.5 s.
		node.Shake1(2f, 0.5f);
		EngineLoop.Run(1f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		Assert.Equal(Vector3.zero, player.transform.position);
		EngineLoop.Run(1.5f);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);

		// Shake2 also pushes the player. After Stop the camera rests, and once 2 s have passed the
		// player drifts less than 0.001 over a further second.
		node.Shake2(10f, 0.5f);
		EngineLoop.Run(1f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		Assert.NotEqual(Vector3.zero, player.transform.position);
		node.Stop(0f, 0f);
		EngineLoop.Run(2f);
		Vector3 stopped = player.transform.position;
		EngineLoop.Run(1f);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);
		Assert.True(Vector3.Distance(stopped, player.transform.position) < 0.001f);

		// a strength of 0 stops a running shake of camera and player alike
		node.Shake2(10f, 0.5f);
		EngineLoop.Run(1f);
		node.Shake1(1f, 0f);
		EngineLoop.Run(2f);
		stopped = player.transform.position;
		EngineLoop.Run(1f);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);
		Assert.True(Vector3.Distance(stopped, player.transform.position) < 0.001f);
	}

	[Fact]
	public void DisplayMessageNodeScrollsTheSpeechTextByItsWidgetAndFadesItOut()
	{
		MessageManager messages = TestScene.Messages();
		GameObject hud = messages.gameObject;
		messages.m_MoveWidget = new GameObject("MovePad").transform;
		messages.m_MoveWidget.position = new Vector3(-1f, -0.5f, 0f);

		// The pad sits at (-1, -0.5, 0). At 3.1 s the label shows the speech text 0.2 above the
		// pad. At 5.6 s it is still almost opaque. At 8.1 s it is back on the pad, faded below
		// 0.2, and by 8.3 s the label is gone.
		Node<uScriptAct_DisplayMessage>().In("AWA00_002.T", MessageManager.Widget.Move, new Vector3(0f, 0.1f, 0f), Vector3.zero, 5f);
		EngineLoop.Run(3.1f);
		UILabel label = hud.GetComponentInChildren<UILabel>();
		Assert.Equal(SpeechTable.GetSpeech("AWA00_002.T"), label.text);
		Assert.True(Vector3.Distance(new Vector3(-1f, -0.3f, 0f), label.transform.position) < 0.001f);
		EngineLoop.Run(2.5f);
		Assert.True(label.alpha > 0.9f);
		EngineLoop.Run(2.5f);
		Assert.True(Vector3.Distance(messages.m_MoveWidget.position, label.transform.position) < 0.01f);
		Assert.True(label.alpha < 0.2f);
		EngineLoop.Run(0.2f);
		Assert.Null(hud.GetComponentInChildren<UILabel>());
	}

	[Fact]
	public void DoOneShotNodeCallsEveryTarget()
	{
		GameObject camera;
		TestScene.ControlledPlayer(out camera);
		// The quake is disabled, so only the node's DoOneShot call can make the camera shake.
		EarthQuake quake = new GameObject("EarthQuake").AddComponent<EarthQuake>();
		quake.enabled = false;
		GameObject music = new GameObject("Music");
		AudioSource source = music.AddComponent<AudioSource>();
		music.AddComponent<MusicManager>().m_AmbientMusic = new AudioClip[] { new AudioClip { length = 60f } };
		MusicChanger changer = new GameObject("MusicChanger").AddComponent<MusicChanger>();

		// One call reaches both targets: within 0.5 s the camera shakes and the music plays.
		Node<uScriptAct_DoOneShot>().DoOneShot(new OneShotMonoBehaviour[] { quake, changer });
		EngineLoop.Run(0.5f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void GetAnimObjectNodeFindsTheAnimatedChild()
	{
		GameObject zombie = new GameObject("Zombie");
		GameObject model = new GameObject("Model");
		model.transform.parent = zombie.transform;
		model.AddComponent<Animation>();
		GameObject found;
		// Get returns the child holding the Animation, not the root object passed in.
		Node<uScriptAct_GetAnimObject>().Get(zombie, out found);
		Assert.Same(model, found);
	}

	[Fact]
	public void ScriptMoveNodeWalksTheZombieToTheTargetAndRaisesFinishedOnArrival()
	{
		GameObject zombie = new GameObject("Zombie");
		zombie.AddComponent<AIController>();
		zombie.AddComponent<Human>();
		zombie.AddComponent<BehaviorScript>();
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(3f, 0f, 0f);
		uScriptAct_ScriptMove node = Node<uScriptAct_ScriptMove>();
		node.FinishedOut += OnFinished;

		// The target is 3 units along x. At 1 s the zombie is past x 1 with no finish yet; by 3 s
		// it is within 0.5 of the target and FinishedOut has been raised once.
		node.Move(zombie, target);
		EngineLoop.Run(1f);
		Assert.Equal(0, m_Finished);
		Assert.True(zombie.transform.position.x > 1f);
		EngineLoop.Run(2f);
		Assert.Equal(1, m_Finished);
		Assert.True(Vector3.Distance(target.position, zombie.transform.position) <= 0.5f);
	}

	[Fact]
	public void ParticlesAllNodeStartsStopsAndClearsEveryEmitterAndSystem()
	{
		GameObject fire = new GameObject("Fire");
		GameObject smoke = new GameObject("Smoke");
		smoke.transform.parent = fire.transform;
		ParticleEmitter emitter = fire.AddComponent<ParticleEmitter>();
		emitter.emit = false;
		ParticleSystem system = smoke.AddComponent<ParticleSystem>();
		system.Stop();
		uScriptAct_ParticlesAll node = Node<uScriptAct_ParticlesAll>();

		// The null entry in the array causes no failure, and the ParticleSystem on the child
		// object is reached through its parent.
		node.StartEmitting(new GameObject[] { null, fire }, false);
		EngineLoop.Run(1f);
		Assert.True(emitter.emit && system.isPlaying);
		Assert.True(emitter.particleCount > 0 && system.particleCount > 0);
		// With true as the second argument, stopping also clears the existing particles to zero.
		node.StopEmitting(new GameObject[] { fire }, true);
		Assert.False(emitter.emit || system.isPlaying);
		Assert.Equal(0, emitter.particleCount + system.particleCount);
	}

	[Fact]
	public void ToggleHOTweenNodeTurnsTheTweensWithItsIdOnOffAndToggles()
	{
		UIWidget widget = new GameObject("Door").AddComponent<UIWidget>();
		widget.alpha = 0f;
		HOTweenComponent tweens = widget.gameObject.AddComponent<HOTweenComponent>();
		// Show fades alpha to 1 over 1 s after a 0.5 s delay. The other tween has no id, and the
		// test expects it never to move.
		Tweener show = HOTween.To(widget, 1f, new TweenParms().Prop("alpha", 1f).Delay(0.5f));
		show.id = "Show";
		show.Pause();
		Tweener other = HOTween.To(widget.transform, 1f, new TweenParms().Prop("position", Vector3.one));
		other.Pause();
		tweens.generatedTweeners.Add(show);
		tweens.generatedTweeners.Add(other);
		uScriptAct_ToggleHOTween node = Node<uScriptAct_ToggleHOTween>();
		int on = 0, off = 0, toggled = 0;
		node.OnOut += delegate { ++on; };
		node.OffOut += delegate { ++off; };
		node.ToggleOut += delegate { ++toggled; };
		node.Finished += OnFinished;
		Component[] target = new Component[] { tweens };

		// TurnOn has not raised OnOut by 0.2 s but has by 0.8 s, after the delay. By 1.8 s alpha
		// is 1 and Finished has fired once.
		node.TurnOn(target, "Show", false);
		EngineLoop.Run(0.2f);
		Assert.Equal(0, on);
		EngineLoop.Run(0.6f);
		Assert.Equal(1, on);
		EngineLoop.Run(1f);
		Assert.Equal(1f, widget.alpha);
		Assert.Equal(1, m_Finished);
		// TurnOff pauses the tween and raises OffOut.
		node.TurnOff(target, "Show", false);
		EngineLoop.Run(0.6f);
		Assert.True(show.isPaused);
		Assert.Equal(1, off);

		// Toggle on the paused, completed tween restarts it, so at 0.8 s alpha is partway. The
		// next Toggle pauses it there for the following 1.5 s. Both toggles raise ToggleOut,
		// Finished stays at 1, and the id-less tween never moved the transform.
		node.Toggle(target, "Show", false);
		EngineLoop.Run(0.8f);
		Assert.Equal(2, on);
		float paused_at = widget.alpha;
		Assert.True(paused_at > 0f && paused_at < 1f);
		node.Toggle(target, "Show", false);
		EngineLoop.Run(1.5f);
		Assert.Equal(paused_at, widget.alpha);
		Assert.Equal(2, off);
		Assert.Equal(2, toggled);
		Assert.Equal(1, m_Finished);
		Assert.Equal(Vector3.zero, widget.transform.position);
	}

	[Fact]
	public void ToggleHOTweenNodePlaysACompletedTweenAgain()
	{
		UIWidget widget = new GameObject("Glow").AddComponent<UIWidget>();
		widget.alpha = 0f;
		HOTweenComponent tweens = widget.gameObject.AddComponent<HOTweenComponent>();
		Tweener glow = HOTween.To(widget, 1f, new TweenParms().Prop("alpha", 1f));
		glow.id = "Glow";
		glow.Pause();
		tweens.generatedTweeners.Add(glow);
		Component[] target = new Component[] { tweens };
		uScriptAct_ToggleHOTween node = Node<uScriptAct_ToggleHOTween>();

		// After the tween completes, two Toggles in a row pause it and then restart it from the
		// start, so 0.5 s later alpha is between 0 and 1 again.
		node.Toggle(target, "Glow", false);
		EngineLoop.Run(1.5f);
		Assert.Equal(1f, widget.alpha);
		node.Toggle(target, "Glow", false);	// off
		node.Toggle(target, "Glow", false);	// on again, from the start
		EngineLoop.Run(0.5f);
		Assert.True(widget.alpha > 0f && widget.alpha < 1f);
	}

	[Fact]
	public void EmitterNodesGetAndDespawnWhatTheEmitterSpawned()
	{
		GameObject crate = new GameObject("Crate");
		crate.SetActive(false);
		GameObject go = new GameObject("Emitter");
		Emitter emitter = go.AddComponent<Emitter>();
		emitter.m_ObjectsToEmit = new GameObject[] { crate };
		// Three spawns are made from the inactive crate template.
		for (int i = 0; i < 3; i++)
			emitter.DoOneShot();
		GameObject first;
		GameObject[] all;
		// first is the first entry of all.
		Node<uScriptAct_GetFromEmitter>().Get(go, out first, out all);
		Assert.Equal(3, all.Length);
		Assert.Same(all[0], first);

		// Despawn disables the emitter and at once lifts each spawned object 1000 above the
		// emitter. Within 0.6 s all of them are destroyed, so Unity's null comparison reports them
		// as null.
		Node<uScriptAct_Despawn>().Despawn(go);
		Assert.False(emitter.enabled);
		Assert.Equal(1000f, all[2].transform.position.y - go.transform.position.y, 2);
		EngineLoop.Run(0.6f);
		Assert.True(all[0] == null && all[1] == null && all[2] == null);
	}
}
