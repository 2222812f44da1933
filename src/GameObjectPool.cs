using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed number of inactive copies of a prefab, parented under one object. Acquire hands out a
/// copy that is not in use, or null when every copy is; a copy goes back to the pool once it is
/// inactive again.
/// </summary>
public class GameObjectPool
{
    public class GameObjectHolder
    {
        private GameObject m_GameObject;
        private MonoBehaviour m_Monobehavior;
        // Acquired without being activated yet: not free although inactive.
        internal bool m_Reserved;

        internal GameObjectHolder(GameObject inGameObject)
        {
            m_GameObject = inGameObject;
            m_Monobehavior = inGameObject.GetComponent<MonoBehaviour>();
        }

        public GameObject GameObject { get { return m_GameObject; } }

        /// <summary>
        /// The copy's first script, e.g. the bullet of a projectile prefab.
        /// </summary>
        public MonoBehaviour Monobehavior { get { return m_Monobehavior; } }

        internal bool IsFree { get { return m_GameObject != null && !m_Reserved && !m_GameObject.activeSelf; } }

        public void Activate()
        {
            m_Reserved = false;
            m_GameObject.SetActive(true);
        }
    }

    private List<GameObjectHolder> m_Holders = new List<GameObjectHolder>();

    public static GameObjectPool CreatePool(int inSize, GameObject inParent, GameObject inPrefab)
    {
        GameObjectPool lPool = new GameObjectPool();
        for (int i = 0; i < inSize; i++)
        {
            GameObject lCopy = (GameObject)Object.Instantiate(inPrefab);
            lCopy.SetActive(false);
            if (inParent != null)
                lCopy.transform.parent = inParent.transform;
            lPool.m_Holders.Add(new GameObjectHolder(lCopy));
        }
        return lPool;
    }

    public GameObjectHolder Acquire(Vector3 inPosition, Quaternion inRotation, bool inActivateNow)
    {
        foreach (GameObjectHolder lHolder in m_Holders)
        {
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
