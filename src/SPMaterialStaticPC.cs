/*
 * Tags an object with a material ID and caches its rigidbody, disabling the component when there
 * is none.
 */
using UnityEngine;

public class SPMaterialStaticPC : MonoBehaviour
{
    protected Rigidbody m_RigidBody;
    public SoundParticleTablePC.SoundID m_MaterialID;
    
    protected void Awake()
    {
        m_RigidBody = rigidbody;
        if (m_RigidBody == null)
        {
            enabled = false;
            return;
        }
    }
}
