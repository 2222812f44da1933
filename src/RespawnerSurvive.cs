/*
 * Survival respawner with extra presets that add prefabs to the spawn mix over time. For every
 * preset, Awake builds a pooled SpawnObjectInfo entry for each normal and prone-only prefab,
 * weighted by the preset's occurrence multiplier. ActivatePreset appends a higher-indexed preset's
 * prepared entries to the live list and raises m_MaxAtOnce. A lower or equal index is only
 * recorded.
 */
using UnityEngine;
using System.Collections.Generic;

public class RespawnerSurvive : RespawnerGame
{
    /// <summary>
    /// One preset: the prefabs it adds, the pool size per prefab, how much m_MaxAtOnce grows and
    /// the selection weight of its entries.
    /// </summary>
    [System.Serializable]
    public class EmitterHolderSurvive
    {
        public GameObject[] m_ObjectsToSpawn;
        public GameObject[] m_ObjectsToSpawnProneOnly;
        public int m_MaxEmitted = 20;               // ile obiektow moze spawnowac w sumie
        public int m_IncreseMaxAtOnceBy = 1;
        public float m_OccurrenceMultiplier = 1.7f; // ile razy wieksza szansa ze z tego emittera bedzie spawnowane cos niz z tego zwyklego

        public List<SpawnObjectInfo> SpawnObjectInfoCached
        {
            get;
            set;
        }
    }

    public EmitterHolderSurvive[] m_AdditionalPresets;

    /// <summary>
    /// -1 means no preset is active, so the first valid index is always higher and gets applied.
    /// </summary>
    protected int m_CurrentIndex = -1;

    protected override void Awake()
    {
        base.Awake();

        foreach (EmitterHolderSurvive lHolder in m_AdditionalPresets)
        {
            lHolder.SpawnObjectInfoCached = new List<SpawnObjectInfo>();

            foreach (GameObject lPrefab in lHolder.m_ObjectsToSpawn)
            {
                lHolder.SpawnObjectInfoCached.Add(new SpawnObjectInfo(lPrefab, CreatePool(lPrefab, lHolder.m_MaxEmitted), CanOnlyStand(lPrefab), false, lHolder.m_OccurrenceMultiplier));
            }

            foreach (GameObject lPrefab in lHolder.m_ObjectsToSpawnProneOnly)
            {
                lHolder.SpawnObjectInfoCached.Add(new SpawnObjectInfo(lPrefab, CreatePool(lPrefab, lHolder.m_MaxEmitted), CanOnlyStand(lPrefab), true, lHolder.m_OccurrenceMultiplier));
            }
        }
    }

    public void ActivatePreset(int inIndex)
    {
        if (inIndex < 0 || inIndex >= m_AdditionalPresets.Length)
        {
            Debug.LogError("Invalid preset index: " + inIndex);
            return;
        }

        // After sorting, the first entry's counter is copied into each added entry, so new prefabs
        // start level with it.
        SortSpawnObjects(null);
        float lSpawnedCounter = m_SpawnObjectInfo[0].m_SpawnedCounter;

        // Going from -1 to 2 adds only preset 2; presets 0 and 1 are skipped, and a later call
        // with index 1 adds nothing.
        if (m_CurrentIndex < inIndex)
        {
            EmitterHolderSurvive lHolder = m_AdditionalPresets[inIndex];

            m_MaxAtOnce += lHolder.m_IncreseMaxAtOnceBy; // increse number of max spawned objects at one time

            foreach (SpawnObjectInfo lInfo in lHolder.SpawnObjectInfoCached)
            {
                lInfo.m_SpawnedCounter = lSpawnedCounter;
                m_SpawnObjectInfo.Add(lInfo);
            }
        }

        m_CurrentIndex = inIndex;
    }
}
