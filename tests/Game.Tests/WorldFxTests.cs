/*
 * Checks world effects over simulated time: EarthQuake shaking the camera and pushing the player,
 * MusicChanger switching to ambient music, and DeactivateAfterAnimation switching objects off when
 * its clip ends. Shaking shows as a non-zero camera local position, and pushing shows as a moved
 * player.
 */
using UnityEngine;
using Xunit;

public class WorldFxTests
{
	public WorldFxTests()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// The quake is configured while its object is inactive and activated only afterwards, so it
	/// starts enabled with a 2 s one-shot duration.
	/// </summary>
	static EarthQuake Quake(out GameObject outPlayer, out GameObject outCamera)
	{
		outPlayer = TestScene.ControlledPlayer(out outCamera);
		GameObject go = new GameObject("EarthQuake");
		go.SetActive(false);
		EarthQuake quake = go.AddComponent<EarthQuake>();
		quake.m_ShakeDuration = 2f;
		go.SetActive(true);
		return quake;
	}

	[Fact]
	public void EarthQuakeShakesTheCameraAndPushesThePlayerWhileEnabledOrForItsDuration()
	{
		GameObject player, camera;
		EarthQuake quake = Quake(out player, out camera);
		EngineLoop.Run(1f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		Assert.NotEqual(Vector3.zero, player.transform.position);

		// Disabling stops the camera shake within one step, while the push fades out. After 2 s
		// the player moves less than 0.001 over a further second.
		quake.enabled = false;
		EngineLoop.Step(0.1f);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);
		EngineLoop.Run(2f);
		Vector3 stopped = player.transform.position;
		EngineLoop.Run(1f);
		Assert.True(Vector3.Distance(stopped, player.transform.position) < 0.001f);

		// A one-shot on the disabled quake lasts m_ShakeDuration: the camera still shakes at 1.5 s
		// and is at rest by 2.5 s.
		quake.DoOneShot();
		EngineLoop.Run(1.5f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		EngineLoop.Run(1f);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);
	}

	[Fact]
	public void EarthQuakeShotStartedDuringAnotherShakeKeepsTheCameraShaking()
	{
		GameObject player, camera;
		EarthQuake quake = Quake(out player, out camera);	// enabled: shaking
		EngineLoop.Step(0.1f);
		quake.DoOneShot();
		EngineLoop.Run(0.5f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
		// The second shot comes at 0.6 s. At 2.1 s, where the first 2 s shot would end, the camera
		// still shakes.
		quake.DoOneShot();
		EngineLoop.Run(1.5f);
		Assert.NotEqual(Vector3.zero, camera.transform.localPosition);
	}

	[Fact]
	public void MusicChangerIsHiddenAndItsShotSwitchesTheAmbientMusic()
	{
		GameObject music = new GameObject("Music");
		AudioSource source = music.AddComponent<AudioSource>();
		AudioClip ambient = new AudioClip { length = 60f };
		music.AddComponent<MusicManager>().m_AmbientMusic = new AudioClip[] { ambient };
		GameObject trigger = new GameObject("MusicChanger");
		Renderer shape = trigger.AddComponent<Renderer>();
		MusicChanger changer = trigger.AddComponent<MusicChanger>();
		// Both are already off right after AddComponent, before any engine step.
		Assert.False(shape.enabled);
		Assert.False(changer.enabled);

		changer.DoOneShot();
		// 90 s is past the end of the 60 s ambient clip, and the source is still playing it.
		EngineLoop.Run(90f);
		Assert.Same(ambient, source.clip);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void DeactivateAfterAnimationSwitchesItsObjectsOffOnceTheAnimationStops()
	{
		GameObject door = new GameObject("Door");
		door.SetActive(false);
		door.AddComponent<Animation>().AddClip(new AnimationClip { name = "Open", length = 1f }, "Open");
		GameObject prop = new GameObject("Prop");
		door.AddComponent<DeactivateAfterAnimation>().m_Deactivate = new GameObject[] { prop, door };
		// The clip is 1 s long. Both objects are on at 0.5 s and off at 1.5 s, including the door
		// that holds the component.
		door.SetActive(true);
		EngineLoop.Run(0.5f);
		Assert.True(prop.activeSelf && door.activeSelf);
		EngineLoop.Run(1f);
		Assert.False(prop.activeSelf || door.activeSelf);
	}
}
