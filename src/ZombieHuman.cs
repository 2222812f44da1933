/*
 * Adds zombie behaviour to Human: damage reported by every child Destruction is summed per frame
 * and resolved in LateUpdate as a possible gib explosion, one blood decal and screen blood when
 * the player is close. Melee and jump attacks run as coroutines that raycast or distance-check
 * their target and deal melee damage. An incrementing coroutine ID cancels stale attack sequences,
 * and m_CanSpasm blocks the chainsaw spasm while an attack sequence is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZombieHuman : Human
{
    	/// <summary>
    	/// Selects the audio set, disables impulses for Wagner and, when Default, disables the
    	/// spasm animation.
    	/// </summary>
    	public AudioManager.EnemyType m_EnemyType;

		public float 					m_AttackSoundProbability = 0.5f;		//	probability of playing attack sound
		public float 					m_WalkingSoundProbability = 0.5f;		//	probability of playing walking sound
		private bool					m_CanPlayWalkingSound = true;			//	if zombie was not queued for playing sound

		/// <summary>
		/// Set as a prefab; Awake swaps it for an inactive child copy that DoBrutalDestruction
		/// switches on.
		/// </summary>
		public GameObject 				m_BrutalDeathParticle;
		/// <summary>
		/// Every skinned renderer under the zombie; the first one receives blood decals and all are
		/// hidden by the brutal death.
		/// </summary>
		private SkinnedMeshRenderer[] 	m_CachedRenderers;
		
		private float 					m_DamageReceived;						//  A summary of damage amount during current frame
		private float					m_DamageReceivedMul = 1.0f;				//  A damage multiplier that (eg.) HEAD has assigned
		/// <summary>
		/// Decal target and facing taken from the latest damage event of the frame; a zero
		/// direction means no decal is placed.
		/// </summary>
		private RaycastHit 				m_DecalHitInfo;
		private Vector3 				m_DamageDirection;
		private GameObject 				m_DamageReceivedFrom;
		/// <summary>
		/// Read in LateUpdate to allow the brutal death only for bullets and at death to count
		/// paralyzer kills.
		/// </summary>
		private Destruction.DamageType	m_LastDamageType = Destruction.DamageType.Killer;
		
		private OneShotParticle			m_HeadExplosion;
		
		/// <summary>
		/// Counted as a head shot when the zombie dies.
		/// </summary>
		protected bool					m_HeadIsDestroyed;
		
		/// <summary>
		/// Incremented per attack start; a hit coroutine stops once this differs from the ID it was
		/// given, so a newer attack cancels the old hit sequence.
		/// </summary>
		protected int                    m_CoroutineID = 0;
		
		/// <summary>
		/// Deadline for the spasm; each melee hit while idle pushes it 0.7 s ahead and StartSpasm
		/// runs until it passes.
		/// </summary>
		private float m_EndChainSawDamageTime = 0.0f;
		
		/// <summary>
		/// False while an attack sequence runs and until SetupSpasmAnimation finds the spasm clip.
		/// </summary>
		private bool m_CanSpasm = false;
		private bool m_HasSpasmAnimation = false;
		private string m_SpasmAnimation = "sp_spasm-normal_a";
		
		protected override void Awake()
		{
			base.Awake();
			
			OnAttackStart += HandleOnAttackStart;
			OnDeath += HandleOnDeath;
			
			OnWalking += HandleWalking;
			OnJump += HandleJumping;
			
			PrepareBrutalParticle();
						
			// Each damageable part reports here, so head and body damage in one frame add up to a
			// single total.
			Destruction[] destructions = GetComponentsInChildren<Destruction>();
			foreach (Destruction one_dest in destructions)
				one_dest.OnDamageReceivedEvent += OnDamageReceived;
				
			m_CachedRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();

			// head explosion effect
			m_HeadExplosion = GetComponent<OneShotParticle>();

			SetupSpasmAnimation();
		}		
				
		private void PrepareBrutalParticle() 
		{
			if (m_BrutalDeathParticle == null)
			{
				return;
			}
					
			// Works on a clone so the referenced prefab is never activated or moved.
			GameObject newGO = Instantiate(m_BrutalDeathParticle) as GameObject;
			// Stays hidden until DoBrutalDestruction turns it on.
			newGO.SetActive(false);
			
			// copy the offset from the local particle
			newGO.transform.parent = this.transform;
			// The parent is set first, so the prefab's local offset is applied relative to this
			// zombie.
			newGO.transform.localPosition = m_BrutalDeathParticle.transform.localPosition;
			newGO.transform.localRotation = m_BrutalDeathParticle.transform.localRotation;
			newGO.transform.localScale = m_BrutalDeathParticle.transform.localScale;
			
			// Later SetActive calls now affect the child copy, not the prefab.
			m_BrutalDeathParticle = newGO;
		}
		
		protected virtual void OnEnable() 
		{
			StartCoroutine(HandleFallingThru());
		}
		
		private IEnumerator HandleFallingThru() 
		{
			// Waits half a second after enabling before taking the reference height, then a
			// further second before the first check.
			yield return new WaitForSeconds(0.5f);
			
			Vector3 orig_pos = m_Transform.position;
			
			yield return new WaitForSeconds(1.0f);
			
			// Checks once per second while the component stays enabled; OnEnable starts a new
			// check each time.
			while(enabled)
			{
				// Without a root Destruction there is nothing to kill, so the check ends.
				if (m_RootDestruction == null)
					yield break;

				float dist_y = orig_pos.y - m_Transform.position.y;
				// A drop of more than 100 units below the sampled height kills the zombie: sampled
				// at y 5, a current y of -96 gives 101 and triggers 100000 Killer damage.
				if (dist_y > 100.0f)
				{
					Destruction.HitInfo hit_info = new Destruction.HitInfo(
						null, 
						gameObject, 
						Vector3.zero, 
						Vector3.zero, 
						Vector3.zero);
						
					m_RootDestruction.DoDamage(100000.0f, Destruction.DamageType.Killer, hit_info);
					yield break;
				}
					
				yield return new WaitForSeconds(1.0f);
			}
		}
		
		/// <summary>
		/// Responding on head destruction event
		/// </summary>
		/// <param name="inDestruction">in destruction.</param>
		/// <param name="inDamage">in damage.</param>
		/// <param name="inDamageType">in damage type.</param>
		protected override bool OnHeadDestruction(Destruction inDestruction, float inDamage, Destruction.DamageType inDamageType)
		{
			// The doubled multiplier makes this frame's blood decal twice as large before
			// clamping.
			m_HeadIsDestroyed = true;
			m_DamageReceivedMul = 2.0f;
			
			SPMaterialDynamicPC.CreateParticle(
				inDestruction.transform.position, 
				Vector3.up, 
				SoundParticleTablePC.SoundID.BulletBig , 
				SoundParticleTablePC.SoundID.Blood, 
				5.0f, 
				1.0f);
			
			Destruction.HitInfo hit_info = new Destruction.HitInfo(
				null, 
				gameObject, 
				Vector3.zero, 
				Vector3.zero, 
				Vector3.zero);
			
			// Applies 10000 damage to the root part with the head's damage type, so losing the
			// head ends the whole zombie.
			m_RootDestruction.DoDamage(10000.0f, inDamageType, hit_info);
			
			Transform headTransform = inDestruction.transform;
			
			// let the head part be disabled slower than just smoothly
			headTransform.parent.gameObject.AddComponent<ScaleToZero>();
			
			/// instantiate an explosion on it
			if (m_HeadExplosion != null)
				m_HeadExplosion.Emit(headTransform.parent.parent);
			
			return base.OnHeadDestruction(inDestruction, inDamage, inDamageType);
		}
				
		// Called everytime 'Destruction.cs' component receives damage
		// override when you need to track the damage - like it is done above in this case
		protected virtual bool OnDamageReceived(Destruction inSender, 
		                                        float inDamage, 
		                                        Destruction.DamageType inDamageType, 
		                                        float inActualSP, 
		                                        float inActualHP, 
		                                        Destruction.HitInfo inSource, 
		                                        bool inResend)
		{
			// Resent notifications add nothing, so the same damage is not counted twice.
			if (inResend)
				return true;
			
			// Damage without a source object is neither counted, tracked for statistics nor given
			// a decal.
			if( inSource == null || inSource.m_Source == null )
				return true;

			m_LastDamageType = inDamageType;
			
			// Counts one player hit per damage event, so every part reporting damage from the
			// player adds one.
			if (inSource.m_Source == PlayerStatus.Player.gameObject)
			{
				PlayerStatus.MissionStatistic.m_Shooting.ShotsHit++;
			}

			// Track the following collection of frame damages
			m_DamageReceived	+= inDamage;
			// The latest source in the frame wins; LateUpdate uses it to decide on screen blood.
			m_DamageReceivedFrom = inSource.m_Source;
				
			// Melee damage may start the chainsaw spasm.
			if (inDamageType == Destruction.DamageType.Melee)
				HandleChainSawDamage();

			// We are on the zombie "generic" level of destruction - 
			// so for the decal system we must go from the impact position in direction of the shot.
			// Only a waste of resources - but necessary in this design :-(
			RaycastHit hit_info;
			// Casts up to 4 units from the impact point along the shot on layers 0 and 20 to find
			// a surface for the decal, and stores the reversed direction so the decal faces back
			// along the shot.
			if (Physics.Raycast(inSource.m_Position, inSource.m_Direction, out hit_info, 4.0f, (1 << 0) | (1 << 20)))
			{
				m_DecalHitInfo = hit_info;
				m_DamageDirection = -inSource.m_Direction;
			}
			else
			{
				m_DamageDirection = Vector3.zero;
			}
			
			return true;
		}
		
		protected override void LateUpdate()
		{
			base.LateUpdate();

			// Runs only in frames where some damage was collected.
			if (m_DamageReceived > 0.0f)
			{
                bool is_paralyzed = m_CurrentSubState.GetParalyzer();
                // A frame total above 1500 of bullet damage on a zombie that is not paralyzed
                // blows it apart, so 1600 in one frame gibs it but 1400 does not.
                if (m_DamageReceived > 1500.0f)
                {
					if (!is_paralyzed && m_LastDamageType == Destruction.DamageType.Bullet)
					{
						DoBrutalDestruction();
					}
                }

				// add one successive decals on place hitted
				float decal_scale = m_DamageReceivedMul * m_DamageReceived / 30.0f;
				// Decal size is multiplier times damage over 30, clamped to 0.5–3: 60 damage gives
				// 2, a head hit at 60 gives 4 clamped to 3, and 9 damage gives 0.3 raised to 0.5.
				if (m_DamageDirection != Vector3.zero)
					DecalManager.CreateDecal(
						DecalManager.DecalType.Blood, 
						ref m_DecalHitInfo, 
						m_DamageDirection, 
						Mathf.Clamp(decal_scale, 0.5f, 3.0f), 
						m_CachedRenderers[0]);
				
				if (m_DamageReceivedFrom == PlayerStatus.Player.gameObject)
				{
					float dist2 = (m_DamageReceivedFrom.transform.position - m_Transform.position).sqrMagnitude;
					// The threshold is 1.5² / 0.4 = 5.625 squared units, so the player must be
					// within about 2.37 units.
					if (dist2 < (1.5f * 1.5f) * (1 / 0.4f))
					{
						float amount = m_DamageReceived / 100f;
						// One to three splashes scaled 0.8–1.2: 120 damage gives amount 1.2, two
						// splashes at size 1.2; 40 damage gives 0.4, one splash at size 0.8.
						int cnt = Mathf.Clamp((int)(2 * amount), 1, 3);
						for (int i = 0; i < cnt; i++)
						{
							// emit one of the sprites on player camera view random place
							G2DExtensions.CreateBlood(BloodSprites.Type.BloodSplash, 
							                          Mathf.Clamp(amount, 0.8f, 1.2f), 
							                          2.0f);
						}
					}
				}
				
				// Restore damage sum counter
				m_DamageReceivedMul = 1.0f;
				// Clearing the total and the multiplier here limits the head bonus and the damage
				// sum to the frame they were gathered in.
				m_DamageReceived	= 0.0f;
			}
		}

		/// <summary>
		/// Does the brutal destruction - remover character mesh and make a big explosion
		/// </summary>
		private void DoBrutalDestruction()
		{
			// Without a particle object the zombie keeps its mesh and nothing else happens.
			if (m_BrutalDeathParticle != null)
			{
				m_BrutalDeathParticle.SetActive(true);
				// remove the character mesh 
				for (int i = 0; i < m_CachedRenderers.Length; i++)
				    m_CachedRenderers[i].enabled = false;
				    				
				// Stops the body-disposal component from emitting its own particles now that the
				// mesh is hidden and the explosion plays.
				DisposeDeadBody2_Component dispose_body = GetComponent<DisposeDeadBody2_Component>();
				if (dispose_body != null)
					dispose_body.m_EmitParticles = false;
			}
		}
		
		/// <summary>
		/// Checks if we hit something with our damaging attacking weapon
		/// </summary>
		/// <returns></returns>
		/// <param name="inAttackAfter">In attack after.</param>
		protected virtual IEnumerator HandleAttackHit(List<HumanDefs.AttackClipInfo.AttackInfo> inAttackAfter, int inCourutineID)
		{
			// Spasms are blocked for the whole sequence; they are allowed again only if every hit
			// is processed, and an early exit leaves them blocked.
			m_CanSpasm = false;
			
			float previous = 0.0f;
			
			foreach (HumanDefs.AttackClipInfo.AttackInfo attack_info in inAttackAfter)
			{
				// Attack times count from the start of the attack, so the wait is the gap to the
				// previous one: times 0.3 and 0.8 wait 0.3 s, then 0.5 s.
				yield return new WaitForSeconds(attack_info.m_Time - previous);
				
				// Stops when the zombie died or a newer attack raised m_CoroutineID during the
				// wait.
				if (m_IsDeath || m_CoroutineID != inCourutineID)
					yield break;
				
				previous = attack_info.m_Time;
				
				// The ray starts 0.2 units ahead; idle raises it 1.1 units, walking 0.3, and other
				// states keep it at the feet.
				Vector3 start_hit = m_Transform.position + 0.2f * m_Transform.forward;
				
				switch (m_CurrentState)
				{
				case HumanDefs.HumanState.Idle:
					start_hit += 1.1f * Vector3.up;
					break;
					
				case HumanDefs.HumanState.WalkForward:
					start_hit += 0.3f * Vector3.up;
					break;
				}
				
				RaycastHit hitInfo;
				
				// Looks 1.5 units straight ahead on layers 17 and 30 only.
				bool res = Physics.Raycast(
					start_hit, 
					m_Transform.forward, 
					out hitInfo, 
					1.5f, 
					(1 << 17) | (1 << 30));
					
				// A miss ends the sequence, so later hits in the list are skipped.
				if (!res)
				{
					yield break;
				}
				
				// A hit on those layers without a Destruction component is logged and ends the
				// sequence.
				Destruction zombie_hit = hitInfo.collider.GetComponent<Destruction>();
				if (zombie_hit == null)
				{
					Debug.LogError("Huh, co sem to trefil?");
					yield break;
				}
				
				Destruction.HitInfo hit_info = new Destruction.HitInfo(
						gameObject, 
						m_Transform.forward,
						hitInfo);
				
				// Each hit's damage is scaled by the zombie's DamageMultiplier and dealt as melee.
				zombie_hit.DoDamage(attack_info.m_Damage * DamageMultiplier, Destruction.DamageType.Melee, hit_info);
				
				AudioSource impact_sound = SPMaterialDynamicPC.PlaySoundImpact(
					SoundParticleTablePC.SoundID.Melee , 
					SoundParticleTablePC.SoundID.Blood, 
					hitInfo.point, 
					1.0f, 
					1.0f);
					
				// Registers the impact sound with TimeManager when one was played.
				if (impact_sound != null)
					TimeManager.RegisterPlayerObject(impact_sound, false);
			}

			m_CanSpasm = true;
		}
		
		private void HandleOnAttackStart(List<HumanDefs.AttackClipInfo.AttackInfo> inAttackAfter)
		{
			if (UnityEngine.Random.Range(0.0f, 1.0f) < m_AttackSoundProbability)
				AudioManager.PlayAttack(transform, m_EnemyType);
				
			// The pre-increment gives this coroutine the new ID, so any earlier sequence stops at
			// its next check.
			StartCoroutine(HandleAttackHit(inAttackAfter, ++m_CoroutineID));
		}
		
		protected virtual void HandleOnDeath()
		{
			AudioManager.PlayDeath(transform, m_EnemyType);
			StartCoroutine(HandleOnDeathDelayed());
		}
		
		private IEnumerator HandleOnDeathDelayed()
		{
			// additional delay to finish updating the killer
			yield return null;
			
			// Runs a frame after death so the killing damage type and head state are final before
			// the statistics are counted.
			++PlayerStatus.MissionStatistic.m_Shooting.ZombiesKilled;
			if (m_LastDamageType == Destruction.DamageType.Paralyzer)
				++PlayerStatus.MissionStatistic.m_Shooting.ZombiesKilledWithParalyzer;
			
			if (m_HeadIsDestroyed)
				++PlayerStatus.MissionStatistic.m_Shooting.HeadShots;
		}
		
		private IEnumerator ScheduleNextMovingSound(float inDelay)
		{
			yield return new WaitForSeconds(inDelay);
			m_CanPlayWalkingSound = true;
		}
		
		private void HandleWalking(float inSpeed)
		{
			// Only one walking sound or wait is pending at a time; ScheduleNextMovingSound re-arms
			// the flag.
			if (!m_CanPlayWalkingSound)
				return;
				
			m_CanPlayWalkingSound = false;
			// With probability m_WalkingSoundProbability a sound plays; otherwise the next chance
			// comes after 2–4 s.
			if (UnityEngine.Random.Range(0.0f, 1.0f) >= m_WalkingSoundProbability)
			{
				StartCoroutine(ScheduleNextMovingSound(UnityEngine.Random.Range(2.0f, 4.0f)));
				
				return;
			}
			
			AudioClip sound = AudioManager.PlayMoving(transform, m_EnemyType);
			// The pause scales with the clip: a 1.5 s clip times a factor of 3 waits 4.5 s before
			// the next chance.
			if (sound != null)
				StartCoroutine(ScheduleNextMovingSound(sound.length * UnityEngine.Random.Range(2.0f, 4.0f)));
			else
				StartCoroutine(ScheduleNextMovingSound(UnityEngine.Random.Range(2.0f, 4.0f)));
		}
		
		protected virtual void HandleJumping(HumanDefs.JumpStateInfo inJumpState)
		{
			StartCoroutine(CheckJumpingCollision(inJumpState));
		}
		
		private IEnumerator CheckJumpingCollision(HumanDefs.JumpStateInfo inJumpState)
		{
			float	finishTime	= Time.time + inJumpState.m_JumpState.length * 0.7f; // Using our knowledge of animcurves
			float	speed		= inJumpState.m_JumpSpeed;
			
			// A jump without a target does no damage.
			Transform target = m_AIController.JumpTarget;
			if (target == null)
				yield break;
			
			Destruction zombie_hit = target.GetComponent<Destruction>();
			if (zombie_hit == null)
			{
				Debug.LogError("WTF - Destruction is NULL!");
				yield break;
			}	
			
			float force		= 0.1f;
			
			// The contact radius equals the x scale, so at scale 1.2 the target must come within
			// 1.2 units.
			float radius2	= transform.localScale.x * transform.localScale.x;
			
			do
			{
				Vector3 dir = target.position - m_Transform.position;
				float dist2 = dir.sqrMagnitude;
				
				if(dist2 < radius2)
				{
					// Setting y to 0.1 before normalising makes the push mostly horizontal with a
					// slight lift.
					dir.y = 0.1f;
					dir.Normalize();

					SoundParticleTablePC.SoundID hit_material = SoundParticleTablePC.SoundID.Default;
					vp_FPSPlayer player = target.GetComponent<vp_FPSPlayer>();
					if (player != null)
					{
						// Only a target carrying vp_FPSPlayer is pushed, and its hit sound uses
						// the blood material.
						player.Controller.AddForce(dir * force);
						
						hit_material = SoundParticleTablePC.SoundID.Blood;
					}
					
					Destruction.HitInfo hit_info = new Destruction.HitInfo(
						gameObject, 
						target.gameObject, 
						target.position, 
						dir, 
						-dir);
						
					// Damage grows with jump speed: speed 2 and multiplier 1 give 60.
					zombie_hit.DoDamage(30.0f * speed * DamageMultiplier, Destruction.DamageType.Melee, hit_info);

					AudioSource impact_sound = SPMaterialDynamicPC.PlaySoundImpact(
						SoundParticleTablePC.SoundID.Melee , 
						hit_material, 
						target.position, 
						1.0f, 
						1.0f);
						
					if (impact_sound != null)
						TimeManager.RegisterPlayerObject(impact_sound, false);
					
					// A jump deals at most one hit.
					break;
				}
				
				// Checks once per frame until contact, until the target is gone, until 70% of the
				// jump clip has passed or until the zombie dies.
				yield return null;
			} while(target != null && Time.time < finishTime && !m_IsDeath);
		}

		protected override bool CanApplyImpulse()
		{
			// Wagner zombies are never pushed by impulses.
			return (m_EnemyType != AudioManager.EnemyType.Wagner);
		}

		private void HandleChainSawDamage()
		{
			// No spasm during an attack sequence or for zombies without the spasm animation.
			if(!m_CanSpasm || !m_HasSpasmAnimation)
				return;

			// Being hit while not idle clears the deadline, so a running spasm ends at its next
			// check.
			if (m_CurrentState != HumanDefs.HumanState.Idle)
			{
				m_EndChainSawDamageTime = 0.0f;
				return;
			}

			// Each melee hit while idle extends the spasm to 0.7 s after the latest hit.
			m_EndChainSawDamageTime = Time.time + 0.7f;

			// If a spasm is already running, the extended deadline is all that changes.
			if(IsJumping || m_AIController.SpasmRunning)
				return;

			// IsJumping is set before the coroutine starts so another hit in the same frame does
			// not start a second spasm; StartSpasm clears it.
			IsJumping = true;
			StartCoroutine(StartSpasm());
		}

		private void SetupSpasmAnimation()
		{
			// Without the clip both spasm flags stay false.
			AnimationState state = m_Animation[m_SpasmAnimation];
			if(state == null)
				return;

			state.wrapMode = WrapMode.Loop;
			// Looping on layer 4 lets the spasm override animations on lower layers for as long as
			// it lasts.
			state.layer = 4;

			m_CanSpasm = true;
			// Default zombies never spasm even when the clip exists.
			m_HasSpasmAnimation = (m_EnemyType != AudioManager.EnemyType.Default);
		}

		private IEnumerator StartSpasm()
		{
			m_Animation.CrossFade(m_SpasmAnimation);

			// Freezes AI movement, navigation and searching while the spasm plays.
			m_AIController.CanMove = false;
			m_AIController.IsMoveBlocked = true;
			m_AIController.AgentEnabled = false;
			m_AIController.CanSearch = false;
			m_AIController.SpasmRunning = true;

			// Waits while later hits keep pushing the deadline forward.
			while(m_EndChainSawDamageTime > Time.time)
				yield return null;

			// Fades the spasm weight to zero over 0.3 s, then stops the clip once the fade is
			// done.
			m_Animation.Blend(m_SpasmAnimation, 0.0f, 0.3f);

			yield return new WaitForSeconds(0.3f);

			m_Animation.Stop(m_SpasmAnimation);

			// Waits for EnableMovement to finish before clearing the busy flags.
			yield return StartCoroutine(EnableMovement(0.0f));

			IsJumping = false;
			m_AIController.SpasmRunning = false;
		}
}
