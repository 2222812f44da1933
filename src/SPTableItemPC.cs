/*
 * While enabled, registers one material pair's impact clips and particle pools in the shared
 * table, and it clears that pair when disabled. The table stores pairs in both orders, so the two
 * material fields can be set either way round.
 */
using System.Collections.Generic;
using UnityEngine;

public class SPTableItemPC : MonoBehaviour
{
    public SoundParticleTablePC.SoundID m_Material1;
    public SoundParticleTablePC.SoundID m_Material2;
    public AudioClip[] m_AudioClipsImapct;
    public GameObject[] m_ParticleImpact;
    public float m_VelocityMultiplier = 1;

    private void OnEnable()
    {
        // A fresh set of pools is built on every enable.
        List<GameObjectPool> lSystemInstances = GetParticleSystem(m_ParticleImpact);
        SoundParticleTablePC.RegisterParticleAndSound(m_Material1, m_Material2, new SoundParticleTablePC.CItem(m_AudioClipsImapct, lSystemInstances, m_VelocityMultiplier));
    }

    private void OnDisable()
    {
        SoundParticleTablePC.UnregisterParticleAndSound(m_Material1, m_Material2);
    }

    private List<GameObjectPool> GetParticleSystem(GameObject[] inPrefabs)
    {
        List<GameObjectPool> lSystems = new List<GameObjectPool>();
        foreach (GameObject lPrefab in inPrefabs)
        {
            if (lPrefab == null) continue;
            // Five pooled instances per prefab, created under this object; null prefab slots are
            // skipped.
            lSystems.Add(GameObjectPool.CreatePool(5, gameObject, lPrefab));
        }
        return lSystems;
    }
}
