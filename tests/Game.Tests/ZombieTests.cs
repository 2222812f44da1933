/*
 * Exercises ZombieHuman and its parts against a hand-built player: damage to limbs and head,
 * attacks on the player, HUD feedback, statistics, sounds, falling and the chainsaw spasm.
 * Zombie() builds an inactive zombie whose attack clip deals 20 damage 0.5 s into the attack; each
 * test adds what it needs, activates it and steps EngineLoop. Several tests make the zombie notice
 * the player through HearManager.OnSoundCreated. The counts under PlayerStatus.MissionStatistic
 * are static, so tests compare against values saved before acting.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ZombieTests
{
	readonly vp_FPSPlayer m_Player;
	readonly Destruction m_PlayerLife;

	public ZombieTests()
	{
		EngineLoop.Reset();
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.layer = 17;
		player.AddComponent<Collider>();
		m_PlayerLife = player.AddComponent<Destruction>();
		player.AddComponent<vp_FPSController>();
		// The player has a collider, a life, a controller and vp_FPSPlayer. Tests check the damage
		// he takes through m_PlayerLife or GetHP.
		m_Player = player.AddComponent<vp_FPSPlayer>();
	}

	static GameObject Child(GameObject inParent, string inName)
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent.transform;
		return go;
	}

	/// <summary>
	/// Every test clip is 1 s long.
	/// </summary>
	static void AddClip(Animation inAnimation, string inName)
	{
		inAnimation.AddClip(new AnimationClip { length = 1f }, inName);
	}

	/// <summary>
	/// A zombie as its prefab holds it, not yet active: a body with a renderer, an attack dealing 20
	/// after 0.5 s, a jump and the chainsaw spasm.
	/// </summary>
	static ZombieHuman Zombie()
	{
		GameObject go = new GameObject("Zombie");
		go.SetActive(false);
		Destruction life = go.AddComponent<Destruction>();
		// With 10000 HP, one 800-point limb hit leaves 9200, as the decal test asserts. Only the
		// 20000-point hits and the head shot kill.
		life.m_MaxHP = life.m_ActualHP = 10000f;
		Animation animation = go.AddComponent<Animation>();
		// No clip starts by itself when the zombie is activated.
		animation.playAutomatically = false;
		AddClip(animation, "attack");
		AddClip(animation, "jump");
		AddClip(animation, "sp_spasm-normal_a");
		go.AddComponent<AIController>();
		Child(go, "Body").AddComponent<SkinnedMeshRenderer>();
		ZombieHuman zombie = go.AddComponent<ZombieHuman>();
		HumanDefs.AttackClipInfo attack = new HumanDefs.AttackClipInfo();
		attack.m_Animation = "attack";
		attack.m_AttackAfter.Add(new HumanDefs.AttackClipInfo.AttackInfo { m_Time = 0.5f, m_Damage = 20f });
		zombie.m_AttackClips.Add(attack);
		go.AddComponent<ZombieBrain>();
		return zombie;
	}

	/// <summary>
	/// Builds a hit with the player as shooter, at the target's own position and aimed along +z.
	/// </summary>
	Destruction.HitInfo Shot(GameObject inTarget)
	{
		return new Destruction.HitInfo(m_Player.gameObject, inTarget, inTarget.transform.position, Vector3.forward, -Vector3.forward);
	}

	/// <summary>
	/// Counts only components whose object is active in the hierarchy, so inactive templates are
	/// left out.
	/// </summary>
	static int Count<T>() where T : Component
	{
		int count = 0;
		foreach (T one in GameObject.FindObjectsOfType(typeof(T)))
			if (one.gameObject.activeInHierarchy)
				count++;
		return count;
	}

	/// <summary>
	/// Returns true if any AudioSource has the clip assigned and is playing it.
	/// </summary>
	static bool Plays(AudioClip inClip)
	{
		foreach (AudioSource source in GameObject.FindObjectsOfType(typeof(AudioSource)))
			if (source.clip == inClip && source.isPlaying)
				return true;
		return false;
	}

	[Fact]
	public void DamageOfAFrameIsSummedIntoDecalScreenBloodAndGore()
	{
		// The player stands 2 units behind the zombie at the origin, and a wide wall stands 3
		// units in front of it.
		m_Player.transform.position = new Vector3(0f, 1f, -2f);
		GameObject wall = new GameObject("Wall");
		wall.layer = 20;
		wall.AddComponent<Collider>();
		wall.transform.position = new Vector3(0f, 1f, 3f);
		wall.transform.localScale = new Vector3(10f, 10f, 1f);

		GameObject hud = new GameObject("HUD");
		hud.SetActive(false);
		GameObject splash = Child(hud, "BloodSplash");
		splash.SetActive(false);
		hud.AddComponent<BloodSprites>().m_Sprites = new UISprite[] { splash.AddComponent<UISprite>() };
		// The blood sprite holder is activated only after its sprite list is set.
		hud.SetActive(true);

		ZombieHuman zombie = Zombie();
		GameObject gore = new GameObject("Gore");
		gore.AddComponent<ParticleSystem>();
		zombie.m_BrutalDeathParticle = gore;
		DisposeDeadBody2_Component dispose = zombie.gameObject.AddComponent<DisposeDeadBody2_Component>();
		GameObject arm = Child(zombie.gameObject, "Arm");
		GameObject leg = Child(zombie.gameObject, "Leg");
		arm.transform.position = leg.transform.position = new Vector3(0f, 1f, 0f);
		arm.AddComponent<Destruction>();
		leg.AddComponent<Destruction>();
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);
		int hits = PlayerStatus.MissionStatistic.m_Shooting.ShotsHit;
		Renderer body = zombie.GetComponentInChildren<SkinnedMeshRenderer>();

		// The first 800-point arm hit reaches the body's life, taking it from 10000 to 9200, but
		// leaves the body visible. It also adds one mesh renderer and three active sprites.
		arm.GetComponent<Destruction>().DoDamage(800f, Destruction.DamageType.Bullet, Shot(arm));
		EngineLoop.Step(0.02f);
		Assert.True(body.enabled);
		Assert.Equal(1, Count<MeshRenderer>());
		Assert.Equal(3, Count<UISprite>());
		Assert.Equal(9200f, zombie.GetComponent<Destruction>().ActualHP);

		// Two more hits land in one frame, 1600 together. Now the body renderer is off, the gore
		// particle is active under the zombie and the dispose component's particle flag is
		// cleared. A second mesh renderer appears, and all three hits count in ShotsHit.
		arm.GetComponent<Destruction>().DoDamage(800f, Destruction.DamageType.Bullet, Shot(arm));
		leg.GetComponent<Destruction>().DoDamage(800f, Destruction.DamageType.Bullet, Shot(leg));
		EngineLoop.Step(0.02f);
		Assert.False(body.enabled);
		Assert.True(zombie.GetComponentInChildren<ParticleSystem>().gameObject.activeInHierarchy);
		Assert.False(dispose.m_EmitParticles);
		Assert.Equal(2, Count<MeshRenderer>());
		Assert.Equal(hits + 3, PlayerStatus.MissionStatistic.m_Shooting.ShotsHit);
	}

	[Fact]
	public void HeadDestructionKillsAndKillsAreCounted()
	{
		MissionStatistic.Shooting stats = PlayerStatus.MissionStatistic.m_Shooting;
		int killed = stats.ZombiesKilled, paralyzed = stats.ZombiesKilledWithParalyzer, heads = stats.HeadShots;

		ZombieHuman zombie = Zombie();
		GameObject neck = Child(zombie.gameObject, "Neck");
		GameObject head = Child(neck, "Head");
		// The head box sits under Head under Neck. When it is destroyed, the explosion copy
		// becomes Neck's second child, after Head.
		zombie.m_HeadDestruction = Child(head, "HeadBox").AddComponent<Destruction>();
		GameObject explosion = new GameObject("Explosion");
		explosion.SetActive(false);
		zombie.gameObject.AddComponent<OneShotParticle>().m_Particle = explosion;
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);

		// 150 damage on the head box alone drops the body's HP straight to 0. The statistics
		// follow one step later, and the head is hidden within 0.5 s.
		zombie.m_HeadDestruction.DoDamage(150f, Destruction.DamageType.Bullet, Shot(zombie.m_HeadDestruction.gameObject));
		Assert.Equal(0f, zombie.GetComponent<Destruction>().ActualHP);
		Assert.Equal("Explosion(Clone)", neck.transform.GetChild(1).name);
		EngineLoop.Step(0.02f);
		Assert.Equal(killed + 1, stats.ZombiesKilled);
		Assert.Equal(heads + 1, stats.HeadShots);
		EngineLoop.Run(0.5f);
		Assert.False(head.activeSelf);

		ZombieHuman other = Zombie();
		other.gameObject.SetActive(true);
		// A paralyzer kill counts as a kill and as a paralyzer kill, but not as a head shot.
		other.GetComponent<Destruction>().DoDamage(20000f, Destruction.DamageType.Paralyzer, Shot(other.gameObject));
		EngineLoop.Step(0.02f);
		Assert.Equal(killed + 2, stats.ZombiesKilled);
		Assert.Equal(paralyzed + 1, stats.ZombiesKilledWithParalyzer);
		Assert.Equal(heads + 1, stats.HeadShots);
	}

	[Fact]
	public void HeardPlayerInReachIsHitWithTheAttacksDamageAtItsTime()
	{
		// The player stands 1.2 ahead of the zombie, within reach.
		m_Player.transform.position = new Vector3(0f, 1f, 1.2f);
		ZombieHuman zombie = Zombie();
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);

		HearManager.OnSoundCreated(m_Player);
		// After 0.1 + 0.3 = 0.4 s the player's HP is still 100. By 0.6 s the 20-point blow timed
		// at 0.5 s has landed, leaving 80.
		EngineLoop.Step(0.1f);
		EngineLoop.Run(0.3f);
		Assert.Equal(100f, m_PlayerLife.ActualHP);
		EngineLoop.Run(0.2f);
		Assert.Equal(80f, m_PlayerLife.ActualHP);
	}

	[Fact]
	public void MeleeAndJumpBlowsLowerThePlayersHPOnTheHUDAndKillHimOnce()
	{
		PlayerStatusUpdater status = TestScene.StatusHud();
		int deaths = 0;
		// OnDeath is static, so the handler is removed before the assertions that could throw.
		PlayerStatus.OnDeathDelegate died = () => ++deaths;
		PlayerStatus.OnDeath += died;
		m_Player.transform.position = new Vector3(0f, 0f, 2.5f);
		ZombieHuman zombie = Zombie();
		List<HumanDefs.AttackClipInfo> attacks = new List<HumanDefs.AttackClipInfo>(zombie.m_AttackClips);
		// With no attack clips, the Attack notification from 2.5 units away leaves the player at
		// 10 HP and pushed past z 2.6 within 0.8 s. The HUD then shows only its first HP bar
		// segment filled.
		zombie.m_AttackClips.Clear();
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);

		zombie.GetComponent<ZombieBrain>().Notify(m_Player, IBrainEventType.Attack);
		EngineLoop.Run(0.8f);
		Assert.Equal(10f, m_Player.GetHP());
		Assert.True(m_Player.transform.position.z > 2.6f);
		Assert.True(status.m_HPBarFilled[0].enabled);
		Assert.False(status.m_HPBarFilled[1].enabled);

		// The clips are restored and the player is put in reach. One 20-point blow exceeds the 10
		// HP left, and the deaths counter shows later blows do not raise OnDeath again.
		zombie.m_AttackClips.AddRange(attacks);
		m_Player.transform.position = zombie.transform.position + new Vector3(0f, 1f, 1.2f);
		HearManager.OnSoundCreated(m_Player);
		EngineLoop.Run(3f);	// blows go on after the one that kills
		PlayerStatus.OnDeath -= died;
		Assert.Equal(0f, m_Player.GetHP());
		Assert.False(status.m_HPBarFilled[0].enabled);
		Assert.Equal(1, deaths);
	}

	[Fact]
	public void BlowFromThePlayersLeftLightsTheLeftCornerForAMoment()
	{
		GameObject hud = new GameObject("Corners");
		hud.SetActive(false);
		CornerHitSprites corners = hud.AddComponent<CornerHitSprites>();
		corners.m_Left = Child(hud, "Left").AddComponent<UISprite>();
		corners.m_Right = Child(hud, "Right").AddComponent<UISprite>();
		corners.m_Top = Child(hud, "Top").AddComponent<UISprite>();
		corners.m_Bottom = Child(hud, "Bottom").AddComponent<UISprite>();
		hud.SetActive(true);
		m_Player.transform.position = new Vector3(0f, 1f, 1.2f);
		m_Player.transform.rotation = Quaternion.Euler(0f, -90f, 0f);	// facing -x, the zombie on his left
		ZombieHuman zombie = Zombie();
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);

		HearManager.OnSoundCreated(m_Player);
		// 0.02 + 0.65 s covers the blow at 0.5 s. Only the left corner lights, and 0.6 s later it
		// is off again.
		EngineLoop.Run(0.65f);
		Assert.Equal(80f, m_Player.GetHP());
		Assert.True(corners.m_Left.enabled);
		Assert.False(corners.m_Right.enabled || corners.m_Top.enabled || corners.m_Bottom.enabled);
		EngineLoop.Run(0.6f);
		Assert.False(corners.m_Left.enabled);
	}

	[Fact]
	public void AttackWalkingAndDeathSoundsPlayThroughAudioManager()
	{
		AudioClip attack = new AudioClip { length = 5f }, death = new AudioClip { length = 5f }, moving = new AudioClip { length = 5f };
		// The same sound set is given twice in m_EnemySounds, each list holding one 5 s clip. Both
		// probabilities are 1, so the chance checks never skip a sound.
		AudioManager.EnemySounds sounds = new AudioManager.EnemySounds { m_Attack = new[] { attack }, m_Death = new[] { death }, m_Moving = new[] { moving } };
		new GameObject("AudioManager").AddComponent<AudioManager>().m_EnemySounds = new[] { sounds, sounds };
		m_Player.transform.position = new Vector3(0f, 1f, 10f);
		ZombieHuman zombie = Zombie();
		zombie.m_AttackSoundProbability = zombie.m_WalkingSoundProbability = 1f;
		zombie.gameObject.SetActive(true);

		HearManager.OnSoundCreated(m_Player);
		EngineLoop.Step(0.1f);
		// Heard from 10 units away, the zombie walks toward +z and its moving sound plays, but
		// there is no attack sound yet.
		Assert.True(zombie.transform.position.z > 0.1f);
		Assert.True(Plays(moving));
		Assert.False(Plays(attack));

		m_Player.transform.position = zombie.transform.position + new Vector3(0f, 1f, 1.2f);
		EngineLoop.Step(0.1f);
		Assert.True(Plays(attack));

		// Killer damage plays the death sound without any engine step.
		zombie.GetComponent<Destruction>().DoDamage(20000f, Destruction.DamageType.Killer, null);
		Assert.True(Plays(death));
	}

	[Fact]
	public void ZombieFallingMoreThan100UnitsDies()
	{
		ZombieHuman zombie = Zombie();
		bool died = false;
		zombie.OnDeath += () => died = true;
		zombie.gameObject.SetActive(true);
		EngineLoop.Run(0.6f);
		// At -99 the zombie lives on for 1.2 s, while at -101 it dies within 1.1 s, so the limit
		// lies between the two.
		zombie.transform.position = new Vector3(0f, -99f, 0f);
		EngineLoop.Run(1.2f);
		Assert.False(died);
		zombie.transform.position = new Vector3(0f, -101f, 0f);
		EngineLoop.Run(1.1f);
		Assert.True(died);
	}

	[Fact]
	public void ChainsawDamageWhileIdlePlaysTheSpasm()
	{
		ZombieHuman zombie = Zombie();
		zombie.m_EnemyType = AudioManager.EnemyType.Wagner;
		zombie.gameObject.SetActive(true);
		EngineLoop.Step(0.02f);
		Animation animation = zombie.GetComponent<Animation>();
		AIController ai = zombie.GetComponent<AIController>();

		// Five 5-point melee hits come 0.3 s apart. After each one the spasm clip plays and the AI
		// cannot move.
		for (int i = 0; i < 5; i++)
		{
			zombie.GetComponent<Destruction>().DoDamage(5f, Destruction.DamageType.Melee, Shot(zombie.gameObject));
			EngineLoop.Run(0.3f);
			Assert.True(animation.IsPlaying("sp_spasm-normal_a"));
			Assert.False(ai.CanMove);
		}

		// 1.5 s after the last hit, longer than the 1 s clip, the spasm has ended: CanMove is true
		// again and SpasmRunning is false.
		EngineLoop.Run(1.5f);
		Assert.False(animation.IsPlaying("sp_spasm-normal_a"));
		Assert.True(ai.CanMove);
		Assert.False(ai.SpasmRunning);
	}
}
