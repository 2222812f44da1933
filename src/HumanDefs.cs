using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The states of a Human and the data of its attacks and jumps.
/// </summary>
public static class HumanDefs
{
	public enum HumanState
	{
		Normal,
		Idle,
		WalkForward,
		DeadBody,
		DeadBodyNoPhysics,
	}

	/// <summary>
	/// An attack: its animation, and the hits it deals while the animation plays.
	/// </summary>
	[System.Serializable]
	public class AttackClipInfo
	{
		/// <summary>
		/// One hit: m_Damage dealt m_Time seconds after the attack starts.
		/// </summary>
		[System.Serializable]
		public class AttackInfo
		{
			public float m_Time;
			public float m_Damage;
		}

		public string m_Animation;
		public List<AttackInfo> m_AttackAfter = new List<AttackInfo>();
	}

	/// <summary>
	/// A jump that has started: its animation state and how fast the Human flies.
	/// </summary>
	public class JumpStateInfo
	{
		public AnimationState m_JumpState;
		public float m_JumpSpeed;
	}

	/// <summary>
	/// What a Human suffers beside its state: it stays paralysed for a while after a paralyzer hit.
	/// </summary>
	public class HumanSubState
	{
		private float m_ParalyzerEndTime = float.NegativeInfinity;

		public bool GetParalyzer()
		{
			return Time.time < m_ParalyzerEndTime;
		}

		public void SetParalyzer(float inDuration)
		{
			m_ParalyzerEndTime = Time.time + inDuration;
		}
	}
}
