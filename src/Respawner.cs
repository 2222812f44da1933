using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps enemies coming: every m_SpawnDelay seconds it spawns one at one of the emitters that
/// GetAvailableEmitters offers, taking the entry of m_SpawnObjectInfo spawned least so far (an
/// entry with a higher occurrence multiplier counts less per spawn, so it comes more often) from
/// its pool. Entries that can only stand are not spawned prone, prone-only ones only so.
/// </summary>
public abstract class Respawner : MonoBehaviour
{
    public class SpawnObjectInfo
    {
        public GameObject m_Prefab;
        public GameObjectPool m_Pool;
        public bool m_CanOnlyStand;
        public bool m_ProneOnly;
        public float m_OccurrenceMultiplier;
        public float m_SpawnedCounter;

        public SpawnObjectInfo(GameObject inPrefab, GameObjectPool inPool, bool inCanOnlyStand, bool inProneOnly, float inOccurrenceMultiplier)
        {
            m_Prefab = inPrefab;
            m_Pool = inPool;
            m_CanOnlyStand = inCanOnlyStand;
            m_ProneOnly = inProneOnly;
            m_OccurrenceMultiplier = inOccurrenceMultiplier;
        }
    }

    public EmitterRespawnerBase[] m_Emitters = new EmitterRespawnerBase[0];
    public GameObject[] m_ObjectsToSpawn = new GameObject[0];
    public GameObject[] m_ObjectsToSpawnProneOnly = new GameObject[0];
    public int m_MaxAtOnce = 5;
    public float m_SpawnDelay = 1.0f;

    protected List<SpawnObjectInfo> m_SpawnObjectInfo = new List<SpawnObjectInfo>();

    private List<GameObject> m_Spawned = new List<GameObject>();
    private List<EmitterRespawnerBase> m_AvailableEmitters = new List<EmitterRespawnerBase>();
    private float m_NextSpawnTime;

    protected virtual void Awake()
    {
        foreach (GameObject lPrefab in m_ObjectsToSpawn)
            m_SpawnObjectInfo.Add(new SpawnObjectInfo(lPrefab, CreatePool(lPrefab, m_MaxAtOnce), CanOnlyStand(lPrefab), false, 1.0f));

        foreach (GameObject lPrefab in m_ObjectsToSpawnProneOnly)
            m_SpawnObjectInfo.Add(new SpawnObjectInfo(lPrefab, CreatePool(lPrefab, m_MaxAtOnce), CanOnlyStand(lPrefab), true, 1.0f));
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected abstract void GetAvailableEmitters(EmitterRespawnerBase[] inEmitterHolder, List<EmitterRespawnerBase> outAvaliableEmitters);

    protected GameObjectPool CreatePool(GameObject inPrefab, int inCount)
    {
        return GameObjectPool.CreatePool(inCount, null, inPrefab);
    }

    /// <summary>
    /// A prefab that cannot get up from lying.
    /// </summary>
    protected bool CanOnlyStand(GameObject inPrefab)
    {
        return inPrefab.GetComponent<BehaviorStandUP>() == null;
    }

    /// <summary>
    /// Sorts the entries with inComparison, or by their spawn counter, least spawned first.
    /// </summary>
    protected void SortSpawnObjects(System.Comparison<SpawnObjectInfo> inComparison)
    {
        m_SpawnObjectInfo.Sort(inComparison ?? ((a, b) => a.m_SpawnedCounter.CompareTo(b.m_SpawnedCounter)));
    }

    /// <summary>
    /// The spawned objects still in play (a dead body is destroyed when it is cleared away).
    /// </summary>
    protected int GetAllSpawnedObjectCount()
    {
        m_Spawned.RemoveAll(lObj => lObj == null || !lObj.activeSelf);
        return m_Spawned.Count;
    }

    protected virtual void Update()
    {
        if (Time.time < m_NextSpawnTime)
            return;
        m_NextSpawnTime = Time.time + m_SpawnDelay;

        GetAvailableEmitters(m_Emitters, m_AvailableEmitters);
        if (m_AvailableEmitters.Count == 0)
            return;

        EmitterRespawnerBase lEmitter = m_AvailableEmitters[Random.Range(0, m_AvailableEmitters.Count)];
        SortSpawnObjects(null);
        foreach (SpawnObjectInfo lInfo in m_SpawnObjectInfo)
        {
            if (lEmitter.m_Prone ? lInfo.m_CanOnlyStand : lInfo.m_ProneOnly)
                continue;

            GameObjectPool.GameObjectHolder lHolder = lInfo.m_Pool.Acquire(lEmitter.transform.position, lEmitter.transform.rotation, true);
            if (lHolder == null)
                continue;

            lInfo.m_SpawnedCounter += 1.0f / lInfo.m_OccurrenceMultiplier;
            m_Spawned.Add(lHolder.GameObject);

            Human lHuman = lHolder.GameObject.GetComponent<Human>();
            if (lEmitter.m_Prone && lHuman != null)
                lHuman.SetStateTo(HumanDefs.HumanState.DeadBody);
            return;
        }
    }
}
