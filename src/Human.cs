using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's humanoid character. Its root Destruction is its life: when it falls to 0 the Human
/// dies (OnDeath) and lies as a dead body; the destruction of its head part calls OnHeadDestruction.
/// Its brain makes it walk (OnWalking), attack (OnAttackStart) and jump (OnJump), which it does
/// only while alive, standing and not paralysed.
/// </summary>
public class Human : MonoBehaviour
{
	public delegate void OnAttackStartDelegate(List<HumanDefs.AttackClipInfo.AttackInfo> inAttackAfter);
	public delegate void OnDeathDelegate();
	public delegate void OnWalkingDelegate(float inSpeed);
	public delegate void OnJumpDelegate(HumanDefs.JumpStateInfo inJumpState);

	public event OnAttackStartDelegate OnAttackStart;
	public event OnDeathDelegate OnDeath;
	public event OnWalkingDelegate OnWalking;
	public event OnJumpDelegate OnJump;

	public Destruction m_HeadDestruction;
	public List<HumanDefs.AttackClipInfo> m_AttackClips = new List<HumanDefs.AttackClipInfo>();
	public string m_JumpAnimation = "jump";
	public float m_JumpSpeed = 3.0f;
	public float m_ParalyzerDuration = 3.0f;
	/// <summary>
	/// The push that a hit gives a dead body's part, per unit of damage.
	/// </summary>
	public float m_ImpulsePerDamage = 0.01f;

	protected Transform m_Transform;
	protected Destruction m_RootDestruction;
	protected AIController m_AIController;
	protected Animation m_Animation;
	protected HumanDefs.HumanState m_CurrentState = HumanDefs.HumanState.Idle;
	protected HumanDefs.HumanSubState m_CurrentSubState = new HumanDefs.HumanSubState();
	protected bool m_IsDeath;

	private float m_AttackEndTime;
	private bool m_SlowForced;

	public bool IsJumping { get; set; }

	public float DamageMultiplier { get; set; }

	protected virtual void Awake()
	{
		m_Transform = transform;
		m_RootDestruction = GetComponent<Destruction>();
		m_AIController = GetComponent<AIController>();
		m_Animation = GetComponentInChildren<Animation>();
		DamageMultiplier = 1.0f;

		if (m_RootDestruction != null)
			m_RootDestruction.OnDamageReceivedEvent += OnRootDamageReceived;
		if (m_HeadDestruction != null)
			m_HeadDestruction.OnDamageReceivedEvent += OnHeadDamageReceived;
	}

	protected virtual void LateUpdate()
	{
	}

	/// <summary>
	/// Alive, standing, and not paralysed: the brain's orders are carried out.
	/// </summary>
	private bool CanAct
	{
		get
		{
			return !m_IsDeath && !m_CurrentSubState.GetParalyzer()
				&& m_CurrentState != HumanDefs.HumanState.DeadBody && m_CurrentState != HumanDefs.HumanState.DeadBodyNoPhysics;
		}
	}

	private void FaceTo(Vector3 inPosition)
	{
		Vector3 dir = inPosition - m_Transform.position;
		dir.y = 0.0f;
		if (dir != Vector3.zero)
			m_Transform.rotation = Quaternion.LookRotation(dir);
	}

	/// <summary>
	/// Walks a frame's way toward inPosition at the AI's speed.
	/// </summary>
	public void WalkTo(Vector3 inPosition)
	{
		if (!CanAct || IsJumping || Time.time < m_AttackEndTime || !m_AIController.MovementAllowed)
			return;

		FaceTo(inPosition);
		inPosition.y = m_Transform.position.y;
		float speed = m_AIController.Speed;
		m_Transform.position = Vector3.MoveTowards(m_Transform.position, inPosition, speed * Time.deltaTime);
		m_CurrentState = HumanDefs.HumanState.WalkForward;

		if (OnWalking != null)
			OnWalking(speed);
	}

	/// <summary>
	/// Stands and starts one of the attacks at inTarget, unless an attack is still playing.
	/// </summary>
	public void Attack(Transform inTarget)
	{
		if (!CanAct || IsJumping || Time.time < m_AttackEndTime || m_AttackClips.Count == 0)
			return;

		HumanDefs.AttackClipInfo attack = m_AttackClips[Random.Range(0, m_AttackClips.Count)];
		AnimationState state = m_Animation[attack.m_Animation];
		if (state == null)
			return;

		FaceTo(inTarget.position);
		m_CurrentState = HumanDefs.HumanState.Idle;
		m_Animation.CrossFade(attack.m_Animation);
		m_AttackEndTime = Time.time + state.length;

		if (OnAttackStart != null)
			OnAttackStart(attack.m_AttackAfter);
	}

	/// <summary>
	/// Leaps at inTarget for the length of the jump animation; false when it cannot jump now.
	/// </summary>
	public bool Jump(Transform inTarget)
	{
		AnimationState state = m_Animation[m_JumpAnimation];
		if (!CanAct || BlockJump || IsJumping || Time.time < m_AttackEndTime || state == null)
			return false;

		FaceTo(inTarget.position);
		IsJumping = true;
		m_AIController.JumpTarget = inTarget;
		m_Animation.CrossFade(m_JumpAnimation);

		HumanDefs.JumpStateInfo info = new HumanDefs.JumpStateInfo();
		info.m_JumpState = state;
		info.m_JumpSpeed = m_JumpSpeed;
		if (OnJump != null)
			OnJump(info);

		StartCoroutine(Jumping(inTarget, Time.time + state.length));
		return true;
	}

	private IEnumerator Jumping(Transform inTarget, float inEndTime)
	{
		while (Time.time < inEndTime && inTarget != null && !m_IsDeath && !IsLying)
		{
			Vector3 to = inTarget.position;
			to.y = m_Transform.position.y;
			m_Transform.position = Vector3.MoveTowards(m_Transform.position, to, m_JumpSpeed * Time.deltaTime);
			yield return null;
		}

		m_AIController.JumpTarget = null;
		IsJumping = false;
	}

	/// <summary>
	/// Gives back the movement that an action took, after inDelay seconds.
	/// </summary>
	protected IEnumerator EnableMovement(float inDelay)
	{
		yield return new WaitForSeconds(inDelay);

		m_AIController.CanMove = true;
		m_AIController.IsMoveBlocked = false;
		m_AIController.AgentEnabled = true;
		m_AIController.CanSearch = true;
	}

	protected virtual bool OnHeadDestruction(Destruction inDestruction, float inDamage, Destruction.DamageType inDamageType)
	{
		return true;
	}

	/// <summary>
	/// Whether hits push the parts of the dead body.
	/// </summary>
	protected virtual bool CanApplyImpulse()
	{
		return true;
	}

	private bool OnHeadDamageReceived(Destruction inSender, float inDamage, Destruction.DamageType inDamageType, float inActualSP, float inActualHP, Destruction.HitInfo inSource, bool inResend)
	{
		if (inActualHP <= 0.0f && !m_IsDeath)
			return OnHeadDestruction(inSender, inDamage, inDamageType);
		return true;
	}

	private bool OnRootDamageReceived(Destruction inSender, float inDamage, Destruction.DamageType inDamageType, float inActualSP, float inActualHP, Destruction.HitInfo inSource, bool inResend)
	{
		if (m_IsDeath)
		{
			if (CanApplyImpulse() && inSource != null && inSource.m_Target != null && inSource.m_Target.rigidbody != null)
				inSource.m_Target.rigidbody.AddForce(inSource.m_Direction.normalized * inDamage * m_ImpulsePerDamage, ForceMode.Impulse);
			return true;
		}

		if (inDamageType == Destruction.DamageType.Paralyzer)
			m_CurrentSubState.SetParalyzer(m_ParalyzerDuration);

		if (inActualHP <= 0.0f)
		{
			m_IsDeath = true;
			m_CurrentState = HumanDefs.HumanState.DeadBody;
			if (OnDeath != null)
				OnDeath();
		}
		return true;
	}

	/// <summary>
	/// Set by a spawner: the Human never jumps at its target.
	/// </summary>
	public bool BlockJump { get; set; }

	/// <summary>
	/// Lies as a dead body: killed, or spawned or knocked down so.
	/// </summary>
	public bool IsLying
	{
		get { return m_CurrentState == HumanDefs.HumanState.DeadBody || m_CurrentState == HumanDefs.HumanState.DeadBodyNoPhysics; }
	}

	/// <summary>
	/// Only a living Human changes its state: a killed one stays a dead body.
	/// </summary>
	public bool CanTransitTo(HumanDefs.HumanState inState)
	{
		return !m_IsDeath;
	}

	/// <summary>
	/// Puts the Human in inState, e.g. lying as a dead body or up again (Normal); inForce skips the
	/// CanTransitTo check that the caller has already made.
	/// </summary>
	public void SetStateTo(HumanDefs.HumanState inState, bool inForce = false)
	{
		if (inForce || CanTransitTo(inState))
			m_CurrentState = inState;
	}

	public void SetMovementStyle(AIController.EMovementStyle inStyle)
	{
		if (!m_SlowForced)
			m_AIController.m_MovementStyle = inStyle;
	}

	/// <summary>
	/// The Human crawls from now on, whatever style it is given later.
	/// </summary>
	public void ForceMovementStyleToSlow()
	{
		m_AIController.m_MovementStyle = AIController.EMovementStyle.Slow;
		m_SlowForced = true;
	}

}
