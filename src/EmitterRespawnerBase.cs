using UnityEngine;

/// <summary>
/// A place a Respawner spawns at: it can emit while the player is between m_MinDistance and
/// m_MaxDistance from it. A prone one lays its spawns down as dead bodies that get up later.
/// </summary>
public class EmitterRespawnerBase : MonoBehaviour
{
    public float m_MinDistance = 10.0f;
    public float m_MaxDistance = 30.0f;
    public bool m_Prone = false;

    public bool CanEmit(Transform inPlayer, out float outDistance)
    {
        outDistance = Vector3.Distance(transform.position, inPlayer.position);
        return outDistance >= m_MinDistance && outDistance <= m_MaxDistance;
    }
}
