/*
 * Static lookup from a pair of material IDs to the impact clips, particle pools and size
 * multiplier for that pair. Each entry is written to both [a, b] and [b, a], so lookups ignore
 * order. An unregistered pair yields null, which callers treat as no sound or particles.
 */
using UnityEngine;
using System.Collections.Generic;
public static class SoundParticleTablePC
{
    public enum SoundID
    {
        Default,
        Metal,
        Wood,
        BulletSmall,
        BulletMedium,
        BulletBig,
        Laser,
        Wind,
        Blood,
        Melee,
        ForceField,
        /// <summary>
        /// Only sizes the table.
        /// </summary>
        MAX
    }

    public class CItem
    {
        public AudioClip[] m_Impacts;
        public List<GameObjectPool> m_ParticleSystemsPool;
        public float m_SizeMul;
        public CItem(AudioClip[] inSoundsImpact, List<GameObjectPool> inParticles, float inSizeMul)
        {
            m_Impacts = inSoundsImpact;
            m_ParticleSystemsPool = inParticles;
            m_SizeMul = inSizeMul;
        }
    }

    /// <summary>
    /// A MAX by MAX grid whose cells stay null until a pair is registered.
    /// </summary>
    private static CItem[,] m_Table = new CItem[(int)SoundID.MAX, (int)SoundID.MAX];

    public static void RegisterParticleAndSound(SoundID inID1, SoundID inID2, CItem inItem)
    {
        int i = (int)inID1;
        int j = (int)inID2;
        // An empty clip array is stored as null, so GetAudioClipImpact returns null rather than
        // indexing an empty array.
        if (inItem.m_Impacts.Length == 0)
            inItem.m_Impacts = null;
        m_Table[i, j] = inItem;
        m_Table[j, i] = inItem;
    }

    internal static void UnregisterParticleAndSound(SoundID inID1, SoundID inID2)
    {
        int i = (int)inID1;
        int j = (int)inID2;

        // Clears both orders, whichever item registered the pair.
        m_Table[i, j] = null;
        m_Table[j, i] = null;
    }

    public static AudioClip GetAudioClipImpact(SoundID inID1, SoundID inID2)
    {
        int i = (int)inID1;
        int j = (int)inID2;
        if (m_Table[i, j] == null) return null;
        AudioClip[] lClips = m_Table[i, j].m_Impacts;
        if (lClips == null) return null;
        // Picks one of the pair's clips at random.
        return lClips[UnityEngine.Random.Range(0, lClips.Length)];
    }

    public static CItem GetParticleItem(SoundID inID1, SoundID inID2)
    {
        int i = (int)inID1;
        int j = (int)inID2;
        return m_Table[i, j];
    }
}
