/*
 * Gives each spawned object a fixed linear and angular velocity change plus a random offset per
 * axis. The base class calls these two hooks, and a newly instantiated object needs no extra setup
 * here.
 */
using UnityEngine;

public class Emitter : EmitterBase
{
    public Vector3 m_ForceDirection = new Vector3(0.0f, 0.0f, 5.0f);
    public Vector3 m_ForceRotation = Vector3.zero;

    public Vector3 m_RandomizeDirection = new Vector3();
    public Vector3 m_RandomizeRotation = new Vector3();

    protected override void OnObjectInstantiated(GameObject inGameObject)
    {
    }

    protected override void OnObjectSpawned(GameObject inGameObject)
    {
        // Each axis varies uniformly within half the randomize value either way, e.g. x = 2 gives
        // -1 to 1; a zero axis adds nothing.
        Vector3 lRandomForce = new Vector3(
            Random.Range(-0.5f * m_RandomizeDirection.x, 0.5f * m_RandomizeDirection.x),
            Random.Range(-0.5f * m_RandomizeDirection.y, 0.5f * m_RandomizeDirection.y),
            Random.Range(-0.5f * m_RandomizeDirection.z, 0.5f * m_RandomizeDirection.z));

        Vector3 lRandomTorque = new Vector3(
            Random.Range(-0.5f * m_RandomizeRotation.x, 0.5f * m_RandomizeRotation.x),
            Random.Range(-0.5f * m_RandomizeRotation.y, 0.5f * m_RandomizeRotation.y),
            Random.Range(-0.5f * m_RandomizeRotation.z, 0.5f * m_RandomizeRotation.z));

        Rigidbody lRigidbody = inGameObject.rigidbody;
        // Objects without a rigidbody are still spawned, just not pushed.
        if (lRigidbody)
        {
            // VelocityChange ignores mass, so light and heavy objects get the same velocity.
            lRigidbody.AddForce(m_ForceDirection + lRandomForce, ForceMode.VelocityChange);
            lRigidbody.AddTorque(m_ForceRotation + lRandomTorque, ForceMode.VelocityChange);
        }
    }
}
