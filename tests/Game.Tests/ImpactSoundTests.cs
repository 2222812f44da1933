/*
 * Tests the table of impact sounds and particles. An enabled table item registers its material
 * pair's clip and particle pool, and disabling it removes them. A dynamic body striking a static
 * material plays the pair's clip, with a volume taken from the hit speed, and places pooled
 * particles at the contact points. Finished effects go back to their pool.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ImpactSoundTests
{
	public ImpactSoundTests()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// Registers the Metal–Wood pair with a velocity multiplier of 2. It is activated only after
	/// every field is set, so registration sees them all.
	/// </summary>
	private static SPTableItemPC AddTableItem(AudioClip[] inClips, params GameObject[] inParticles)
	{
		GameObject go = new GameObject("SPTableItem");
		go.SetActive(false);
		SPTableItemPC item = go.AddComponent<SPTableItem_Wrapper>();
		item.m_Material1 = SoundParticleTablePC.SoundID.Metal;
		item.m_Material2 = SoundParticleTablePC.SoundID.Wood;
		item.m_AudioClipsImapct = inClips;
		item.m_ParticleImpact = inParticles;
		item.m_VelocityMultiplier = 2f;
		go.SetActive(true);
		return item;
	}

	/// <summary>
	/// Prefabs stay inactive, and the pool copies made from them are expected to start inactive
	/// too.
	/// </summary>
	private static GameObject Prefab(string inName)
	{
		GameObject prefab = new GameObject(inName);
		prefab.SetActive(false);
		return prefab;
	}

	/// <summary>
	/// Looks only at direct children and only at each child's own active flag.
	/// </summary>
	private static List<Transform> ActiveChildren(Transform inParent)
	{
		List<Transform> active = new List<Transform>();
		foreach (Transform child in inParent)
			if (child.gameObject.activeSelf)
				active.Add(child);
		return active;
	}

	[Fact]
	public void TableItemRegistersItsPairOnEnableAndRemovesItOnDisable()
	{
		AudioClip clip = new AudioClip();
		// A null prefab is passed on purpose: the single pool entry shows that it is skipped.
		SPTableItemPC item = AddTableItem(new AudioClip[] { clip }, Prefab("Sparks"), null);

		// The clip is asked for as Wood then Metal, though the item registered Metal then Wood, so
		// the lookup is expected not to depend on order.
		Assert.Same(clip, SoundParticleTablePC.GetAudioClipImpact(SoundParticleTablePC.SoundID.Wood, SoundParticleTablePC.SoundID.Metal));
		SoundParticleTablePC.CItem entry = SoundParticleTablePC.GetParticleItem(SoundParticleTablePC.SoundID.Metal, SoundParticleTablePC.SoundID.Wood);
		Assert.Single(entry.m_ParticleSystemsPool);
		Assert.Equal(2f, entry.m_SizeMul);
		// The item holds five children, and none of them is active until an impact uses them.
		Assert.Equal(5, item.transform.childCount);
		Assert.Empty(ActiveChildren(item.transform));
		// A pair that no item registered gives null.
		Assert.Null(SoundParticleTablePC.GetParticleItem(SoundParticleTablePC.SoundID.Metal, SoundParticleTablePC.SoundID.Metal));

		// Disabling the item takes both the particle entry and the clip out of the table.
		item.gameObject.SetActive(false);
		Assert.Null(SoundParticleTablePC.GetParticleItem(SoundParticleTablePC.SoundID.Metal, SoundParticleTablePC.SoundID.Wood));
		Assert.Null(SoundParticleTablePC.GetAudioClipImpact(SoundParticleTablePC.SoundID.Wood, SoundParticleTablePC.SoundID.Metal));
	}

	[Fact]
	public void DynamicHitOnStaticMaterialPlaysPairClipAndEmitsParticlesAtContacts()
	{
		AudioClip clip = new AudioClip();
		clip.length = 2f;
		SPTableItemPC item = AddTableItem(new AudioClip[] { clip }, Prefab("Sparks"));

		GameObject floor = new GameObject("Floor");
		Collider floorCollider = floor.AddComponent<Collider>();
		floor.AddComponent<SPMaterialStatic_Wrapper>().m_MaterialID = SoundParticleTablePC.SoundID.Wood;

		GameObject crate = new GameObject("Crate");
		crate.transform.position = new Vector3(1f, 2f, 3f);
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<Collider>();
		crate.AddComponent<SPMaterialDynamic_Wrapper>().m_MaterialID = SoundParticleTablePC.SoundID.Metal;
		GameObject lid = new GameObject("Lid");
		lid.transform.parent = crate.transform;
		Collider lidCollider = lid.AddComponent<Collider>();

		// The lid has no material of its own but its parent crate does, so it reports Metal. A
		// collider with no material anywhere reports Default.
		Assert.Equal(SoundParticleTablePC.SoundID.Wood, SPMaterialDynamicPC.GetMaterial(floorCollider));
		Assert.Equal(SoundParticleTablePC.SoundID.Metal, SPMaterialDynamicPC.GetMaterial(lidCollider));
		Assert.Equal(SoundParticleTablePC.SoundID.Default, SPMaterialDynamicPC.GetMaterial(new GameObject("Bare").AddComponent<Collider>()));

		// Head-on at 1.1 m/s: volume (1.1 - 0.2) / (2 - 0.2) = 0.5.
		ContactPoint[] contacts =
		{
			new ContactPoint(new Vector3(1f, 0f, 3f), Vector3.up),
			new ContactPoint(new Vector3(2f, 0f, 3f), Vector3.up),
			new ContactPoint(new Vector3(3f, 0f, 3f), Vector3.up),
		};
		Collision hit = new Collision(floorCollider, new Vector3(0f, 1.1f, 0f), contacts);
		crate.SendMessage("OnCollisionEnter", hit);

		// One hit makes one AudioSource at the crate's position, with a pitch between 0.75 and
		// 1.25.
		AudioSource sound = (AudioSource)Assert.Single(Object.FindObjectsOfType(typeof(AudioSource)));
		Assert.Same(clip, sound.clip);
		Assert.Equal(0.5f, sound.volume, 3);
		Assert.InRange(sound.pitch, 0.75f, 1.25f);
		Assert.True(sound.isPlaying);
		Assert.Equal(crate.transform.position, sound.transform.position);

		// Only the first two of the three contacts get sparks, in contact order. Their scale of 2
		// matches the entry's m_SizeMul of 2.
		List<Transform> sparks = ActiveChildren(item.transform);
		Assert.Equal(2, sparks.Count);
		Assert.Equal(contacts[0].point, sparks[0].position);
		Assert.Equal(contacts[1].point, sparks[1].position);
		Assert.Equal(new Vector3(2f, 2f, 2f), sparks[0].localScale);

		// Within the sound delay: particles again, but no second sound.
		foreach (Transform spark in sparks)
			spark.gameObject.SetActive(false);
		crate.SendMessage("OnCollisionEnter", hit);
		Assert.Single(Object.FindObjectsOfType(typeof(AudioSource)));
		Assert.Equal(2, ActiveChildren(item.transform).Count);
		Assert.Equal(5, item.transform.childCount);

		// After 0.6 s a hit plays a new sound, so there are now two AudioSources.
		EngineLoop.Step(0.6f);
		crate.SendMessage("OnCollisionEnter", hit);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(AudioSource)).Length);
	}

	[Fact]
	public void ImpactEffectsGoBackToTheirPoolOnceTheyHavePlayed()
	{
		// A non-looping particle system lasting 1 s, with no clips, isolates the pool's return of
		// effects that have finished.
		GameObject prefab = Prefab("Sparks");
		ParticleSystem system = prefab.AddComponent<ParticleSystem>();
		system.loop = false;
		system.duration = 1f;
		SPTableItemPC item = AddTableItem(new AudioClip[0], prefab);
		Collider floor = new GameObject("Floor").AddComponent<Collider>();
		floor.gameObject.AddComponent<SPMaterialStatic_Wrapper>().m_MaterialID = SoundParticleTablePC.SoundID.Wood;
		GameObject barrel = new GameObject("Barrel");
		barrel.AddComponent<Rigidbody>();
		barrel.AddComponent<SPMaterialDynamic_Wrapper>().m_MaterialID = SoundParticleTablePC.SoundID.Metal;
		// Each of six rounds hits at two points, runs 0.5 s, and expects exactly those two systems
		// to be emitting, in order. It then runs 2.5 s so they finish before the next round.
		List<Vector3> points = new List<Vector3> { Vector3.zero, Vector3.one };
		for (int i = 0; i < 6; i++)
		{
			barrel.SendMessage("OnCollisionEnter", new Collision(floor, Vector3.up, new[] { new ContactPoint(points[0], Vector3.up), new ContactPoint(points[1], Vector3.up) }));
			EngineLoop.Run(0.5f);
			List<Vector3> shown = new List<Vector3>();
			// Passing true includes inactive children, so a system left over from an earlier round
			// would be counted and fail the comparison.
			foreach (ParticleSystem one in item.GetComponentsInChildren<ParticleSystem>(true))
				if (one.particleCount > 0)
					shown.Add(one.transform.position);
			Assert.Equal(points, shown);
			EngineLoop.Run(2.5f);
		}
	}
}
