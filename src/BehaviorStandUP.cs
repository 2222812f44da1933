using UnityEngine;

/// <summary>
/// Gets a zombie lying as a dead body up on its feet once its brain has someone to go for, unless
/// standing up is blocked for a while.
/// </summary>
public class BehaviorStandUP : MonoBehaviour
{
    private Human m_Human;
    private ZombieBrain m_Brain;
    private float m_BlockedUntil;

    void Awake()
    {
        m_Human = GetComponent<Human>();
        m_Brain = GetComponent<ZombieBrain>();
    }

    public void BlockStandUp(float inSeconds)
    {
        m_BlockedUntil = Time.time + inSeconds;
    }

    void Update()
    {
        if (Time.time < m_BlockedUntil || m_Brain == null || !m_Brain.HasTarget)
            return;

        if (m_Human.IsLying && m_Human.CanTransitTo(HumanDefs.HumanState.Normal))
            m_Human.SetStateTo(HumanDefs.HumanState.Normal, true);
    }
}
