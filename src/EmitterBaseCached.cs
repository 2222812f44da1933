/*
 * Pre-builds m_MaxEmitted instances of randomly chosen prefabs in Awake and parks them inactive in
 * a queue. DoOneShot hands out the next cached instance, moving it to the emitter's current pose.
 * When the cache is empty it instantiates a new prefab instead. Every emitted object is recorded
 * with m_LifeTime in the base list before the OnObjectSpawned hook runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class EmitterBaseCached : EmitterBase
{
    private static readonly Vector3 CACHING_POSITION = new Vector3(9999, 9999, 9999);

    Queue<GameObject> m_ObjectsToEmitCached = new Queue<GameObject>();

    protected override void Awake()
    {
        base.Awake();

        // Zero or less would leave the cache empty, so the component switches itself off.
        if (m_MaxEmitted <= 0)
        {
            Debug.LogError(this + " Fatal Error - MaxEmitted has to be > 0!");
            enabled = false;
            return;
        }

        for (int i = 0; i < m_MaxEmitted; ++i)
        {
            int lIndex = Random.Range(0, m_ObjectsToEmit.Length);

            // Created at the far caching position, then passed to the instantiation hook before
            // being deactivated and moved to the emitter.
            GameObject lObj = Instantiate(m_ObjectsToEmit[lIndex], CACHING_POSITION, Quaternion.identity) as GameObject;
            OnObjectInstantiated(lObj);

            lObj.SetActive(false);
            lObj.transform.position = transform.position;
            lObj.transform.rotation = transform.rotation;

            m_ObjectsToEmitCached.Enqueue(lObj);
        }

        if (m_ObjectsToEmitCached.Count == 0)
        {
            Debug.LogError(this + " Fatal Error - Nothing to EMIT!");
            enabled = false;
            return;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_ObjectsToEmitCached.Clear();
        m_ObjectsToEmitCached = null;
    }

    public override void DoOneShot()
    {
        if (!CanEmit()) return;

        GameObject lObj = null;

        if (m_ObjectsToEmitCached.Count > 0)
        {
            lObj = m_ObjectsToEmitCached.Dequeue();
            // The emitter may have moved since Awake.
            lObj.transform.position = transform.position;
            lObj.transform.rotation = transform.rotation;
            lObj.SetActive(true);
        }
        else
        {
            // Cache exhausted: a new instance is created directly at the emitter and gets the same
            // instantiation hook as cached ones.
            int lIndex = Random.Range(0, m_ObjectsToEmit.Length);
            Transform lTransform = transform;
            lObj = Instantiate(m_ObjectsToEmit[lIndex], lTransform.position, lTransform.rotation) as GameObject;
            OnObjectInstantiated(lObj);
        }

        // The count rises whether the object came from the cache or was newly created.
        m_EmittedObjects.AddLast(new SObjectInfo(lObj, m_LifeTime));
        EmittedObjectsCount++;
        OnObjectSpawned(lObj);
    }
}
