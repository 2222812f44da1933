using UnityEngine;

/// <summary>
/// The movement side of a Human's AI: how it moves, what may stop it, and whom it jumps at.
/// </summary>
public class AIController : MonoBehaviour
{
	public enum EMovementStyle
	{
		Jogging,
		Fast,
		Slow,
	}

	public EMovementStyle m_MovementStyle = EMovementStyle.Jogging;
	public float m_JoggingSpeed = 1.5f;
	public float m_FastSpeed = 3.0f;
	public float m_SlowSpeed = 0.5f;

	public bool CanMove { get; set; }
	public bool IsMoveBlocked { get; set; }
	public bool AgentEnabled { get; set; }
	public bool CanSearch { get; set; }
	public bool SpasmRunning { get; set; }

	/// <summary>
	/// The one the Human is jumping at; null when it is not jumping.
	/// </summary>
	public Transform JumpTarget { get; set; }

	public float Speed
	{
		get { return m_MovementStyle == EMovementStyle.Fast ? m_FastSpeed : m_MovementStyle == EMovementStyle.Slow ? m_SlowSpeed : m_JoggingSpeed; }
	}

	/// <summary>
	/// Whether the Human may walk now.
	/// </summary>
	public bool MovementAllowed
	{
		get { return CanMove && !IsMoveBlocked && AgentEnabled; }
	}

	void Awake()
	{
		CanMove = true;
		AgentEnabled = true;
		CanSearch = true;
	}

}
