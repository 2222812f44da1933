using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed number of inactive copies of a prefab, parented under one object. Acquire hands out a
/// copy that is not in use, or null when every copy is; a copy goes back to the pool once it is
/// inactive again or its particle system has finished playing (it is switched off then), and a
/// destroyed copy is replaced by a fresh one.
/// </summary>
public class GameObjectPool
{
    public class GameObjectHolder
    {
        private GameObject m_GameObject;
        private MonoBehaviour m_Monobehavior;
        private ParticleSystem m_ParticleSystem;
        // Acquired without being activated yet: not free although inactive.
        internal bool m_Reserved;

        internal GameObjectHolder(GameObject inGameObject)
        {
            m_GameObject = inGameObject;
            m_Monobehavior = inGameObject.GetComponent<MonoBehaviour>();
            m_ParticleSystem = inGameObject.GetComponent<ParticleSystem>();
        }

        public GameObject GameObject { get { return m_GameObject; } }

        /// <summary>
        /// The copy's first script, e.g. the bullet of a projectile prefab.
        /// </summary>
        public MonoBehaviour Monobehavior { get { return m_Monobehavior; } }

        internal bool IsFree
        {
            get
            {
                if (m_ParticleSystem != null && m_GameObject.activeSelf && !m_ParticleSystem.IsAlive())
                    m_GameObject.SetActive(false);
                return m_GameObject != null && !m_Reserved && !m_GameObject.activeSelf;
            }
        }

        public void Activate()
        {
            m_Reserved = false;
            m_GameObject.SetActive(true);
        }
    }

    private List<GameObjectHolder> m_Holders = new List<GameObjectHolder>();
    private GameObject m_Parent;
    private GameObject m_Prefab;

    public static GameObjectPool CreatePool(int inSize, GameObject inParent, GameObject inPrefab)
    {
        GameObjectPool lPool = new GameObjectPool();
        lPool.m_Parent = inParent;
        lPool.m_Prefab = inPrefab;
        for (int i = 0; i < inSize; i++)
            lPool.m_Holders.Add(new GameObjectHolder(lPool.NewCopy()));
        return lPool;
    }

    private GameObject NewCopy()
    {
        GameObject lCopy = (GameObject)Object.Instantiate(m_Prefab);
        lCopy.SetActive(false);
        if (m_Parent != null)
            lCopy.transform.parent = m_Parent.transform;
        return lCopy;
    }

    public GameObjectHolder Acquire(Vector3 inPosition, Quaternion inRotation, bool inActivateNow)
    {
        for (int i = 0; i < m_Holders.Count; i++)
        {
            // A destroyed copy, e.g. a cleared dead body, is replaced by a fresh one.
            if (m_Holders[i].GameObject == null)
                m_Holders[i] = new GameObjectHolder(NewCopy());
            GameObjectHolder lHolder = m_Holders[i];
            if (!lHolder.IsFree) continue;
            lHolder.GameObject.transform.position = inPosition;
            lHolder.GameObject.transform.rotation = inRotation;
            if (inActivateNow)
                lHolder.Activate();
            else
                lHolder.m_Reserved = true;
            return lHolder;
        }
        return null;
    }
}
