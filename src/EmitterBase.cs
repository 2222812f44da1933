using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns one of m_ObjectsToEmit at its own pose on each DoOneShot, at most m_MaxEmitted in all
/// (0 or less: no limit), and keeps track of what it emitted. An emitted object lives m_LifeTime
/// seconds (0 or less: for ever) and is then destroyed.
/// </summary>
public abstract class EmitterBase : OneShotMonoBehaviour
{
    public class SObjectInfo
    {
        public GameObject m_Object;
        public float m_DeathTime;

        public SObjectInfo(GameObject inObject, float inLifeTime)
        {
            m_Object = inObject;
            m_DeathTime = inLifeTime > 0.0f ? Time.time + inLifeTime : float.PositiveInfinity;
        }
    }

    public GameObject[] m_ObjectsToEmit = new GameObject[0];
    public int m_MaxEmitted = 0;
    public float m_LifeTime = 0.0f;

    protected LinkedList<SObjectInfo> m_EmittedObjects = new LinkedList<SObjectInfo>();

    /// <summary>
    /// How many objects were emitted, the dead ones included.
    /// </summary>
    public int EmittedObjectsCount { get; protected set; }

    protected virtual void Awake()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    protected abstract void OnObjectInstantiated(GameObject inGameObject);

    protected abstract void OnObjectSpawned(GameObject inGameObject);

    protected bool CanEmit()
    {
        return enabled && m_ObjectsToEmit.Length > 0 && (m_MaxEmitted <= 0 || EmittedObjectsCount < m_MaxEmitted);
    }

    public override void DoOneShot()
    {
        if (!CanEmit()) return;

        Transform lTransform = transform;
        GameObject lObj = Instantiate(m_ObjectsToEmit[Random.Range(0, m_ObjectsToEmit.Length)], lTransform.position, lTransform.rotation) as GameObject;
        OnObjectInstantiated(lObj);

        m_EmittedObjects.AddLast(new SObjectInfo(lObj, m_LifeTime));
        EmittedObjectsCount++;
        OnObjectSpawned(lObj);
    }

    public List<GameObject> GetEmittedObjects()
    {
        List<GameObject> lObjects = new List<GameObject>();
        foreach (SObjectInfo lInfo in m_EmittedObjects)
            lObjects.Add(lInfo.m_Object);
        return lObjects;
    }

    /// <summary>
    /// Destroys the objects whose lifetime is over and forgets those already gone.
    /// </summary>
    protected virtual void Update()
    {
        LinkedListNode<SObjectInfo> lNode = m_EmittedObjects.First;
        while (lNode != null)
        {
            LinkedListNode<SObjectInfo> lNext = lNode.Next;
            if (lNode.Value.m_Object == null)
            {
                m_EmittedObjects.Remove(lNode);
            }
            else if (Time.time >= lNode.Value.m_DeathTime)
            {
                Destroy(lNode.Value.m_Object);
                m_EmittedObjects.Remove(lNode);
            }
            lNode = lNext;
        }
    }
}
