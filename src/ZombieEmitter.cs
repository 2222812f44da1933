/*
 * Cached emitter that configures each spawned Human and registers with BattleManager while
 * enabled. If the spawn state is a dead body, instantiation marks the brain as a dead body and
 * sets destruction SP to 100. Spawning then registers the body's skinned mesh with the sector it
 * stands in. Each spawn starts a coroutine that sets jump blocking and damage scale at once, and
 * the state and movement style one frame later. After m_MaxEmitted emissions the emitter disables
 * itself and leaves BattleManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ZombieEmitter : EmitterBaseCached
{
    public HumanDefs.HumanState m_StateAfterSpawn = HumanDefs.HumanState.Normal;
    public float m_DamageMultiplier = 1.0f;
    public EmitterDefs.MovementStyle m_MovementStyle = EmitterDefs.MovementStyle.Normal;

    public float m_BlockStandUpTime = 0.0f;
    public bool m_AttackAfterSpawn = false;
    public bool m_BlockJumping = false;

    /// <summary>
    /// Which sector each dead body's renderer is registered with, so it can be released on wake-up
    /// or re-registration.
    /// </summary>
    private Dictionary<Human, Sector> m_RegisteredInSectors = new Dictionary<Human, Sector>();

    protected override void OnEnable()
    {
        base.OnEnable();
        BattleManager.RegisterSpawner(this);
    }

    protected virtual void OnDisable()
    {
        BattleManager.UnregisterSpawner(this);
    }

    /// <summary>
    /// Only zombies whose CanTransitTo accepts the state are changed; null entries are skipped.
    /// </summary>
    public void SetSpawnedZombieState(HumanDefs.HumanState inState)
    {
        List<GameObject> lEmittedObjects = GetEmittedObjects();
        foreach (GameObject lGameObject in lEmittedObjects)
        {
            if (lGameObject == null)
                continue;

            ZombieHuman lZombie = lGameObject.GetComponent<ZombieHuman>();
            if (lZombie != null)
            {
                if (lZombie.CanTransitTo(inState))
                {
                    lZombie.SetStateTo(inState, true);

                    // Bodies spawned dead release their sector registration once they switch to
                    // the new state.
                    if (m_StateAfterSpawn == HumanDefs.HumanState.DeadBody || m_StateAfterSpawn == HumanDefs.HumanState.DeadBodyNoPhysics)
                    {
                        // unregister spawned object to sector
                        UnregisterObjectToSector(lZombie);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each spawned body holds its own renderer registration; a previous one of the same body is
    /// released first.
    /// </summary>
    private void RegisterObjectToSector(Human inHuman)
    {
        UnregisterObjectToSector(inHuman);

        List<Sector> lSectors = SectorGraph.GetSectorsFor(inHuman.transform.position);

        // A position in several sectors or none gets no registration and no dictionary entry.
        if (lSectors.Count == 1)
        {
            // register only for single registration
            m_RegisteredInSectors[inHuman] = lSectors[0];
            lSectors[0].RegisterTemporaryRenderer(inHuman.GetComponentInChildren<SkinnedMeshRenderer>());
        }
    }

    private void UnregisterObjectToSector(Human inHuman)
    {
        Sector lSector;
        if (m_RegisteredInSectors.TryGetValue(inHuman, out lSector))
        {
            lSector.UnregisterTemporaryRenderer(inHuman.GetComponentInChildren<SkinnedMeshRenderer>());
            m_RegisteredInSectors.Remove(inHuman);
        }
    }

    protected override void OnObjectInstantiated(GameObject inGameObject)
    {
        Human lHuman = inGameObject.GetComponent<Human>();
        if (lHuman == null)
        {
            Debug.LogError("Invalid HUMAN Prefab! [" + inGameObject.name + "]");
            return;
        }

        bool lIsRagDoll = m_StateAfterSpawn == HumanDefs.HumanState.DeadBody || m_StateAfterSpawn == HumanDefs.HumanState.DeadBodyNoPhysics;
        if (lIsRagDoll)
        {
            // Components are searched on the Human's object and its children; missing ones are
            // skipped.
            Destruction lDestruction = lHuman.GetComponentInChildren<Destruction>();
            if (lDestruction != null)
            {
                lDestruction.ActualSP = 100;
            }

            ZombieBrain lBrain = lHuman.GetComponent<ZombieBrain>();
            if (lBrain != null)
            {
                lBrain.IsDeadBody = true;
            }
        }
    }

    protected override void OnObjectSpawned(GameObject inGameObject)
    {
        // 0 or less means no limit. With a limit of 20, the 20th spawn switches the emitter off,
        // because the count is raised before this hook runs.
        if (m_MaxEmitted > 0 && EmittedObjectsCount >= m_MaxEmitted)
        {
            if (enabled)
            {
                // trick: first we need to disable to call OnDisable()
                enabled = false;
            }

            // Also called directly, because OnDisable does not run when the component was already
            // disabled.
            BattleManager.UnregisterSpawner(this);
        }

        // move ragdoll a little bit
        inGameObject.transform.position += 0.04f * Vector3.up;

        Human lHuman = inGameObject.GetComponent<Human>();
        if (lHuman == null)
        {
            Debug.LogError("Invalid HUMAN Prefab! [" + inGameObject.name + "]");
            return;
        }

        bool lIsRagDoll = m_StateAfterSpawn == HumanDefs.HumanState.DeadBody || m_StateAfterSpawn == HumanDefs.HumanState.DeadBodyNoPhysics;
        if (lIsRagDoll)
        {
            RegisterObjectToSector(lHuman);
        }

        StartCoroutine(SetHumanState(lHuman, m_StateAfterSpawn, m_MovementStyle, m_BlockJumping, m_DamageMultiplier));

        // The attack order and the stand-up block apply only while a player exists.
        if (m_AttackAfterSpawn && PlayerStatus.Player != null)
        {
            ZombieBrain lBrain = lHuman.GetComponent<ZombieBrain>();
            if (lBrain != null)
            {
                lBrain.Notify(PlayerStatus.Player, IBrainEventType.Attack);
            }

            BehaviorStandUP lStandUp = lHuman.GetComponent<BehaviorStandUP>();
            if (lStandUp != null)
            {
                lStandUp.BlockStandUp(m_BlockStandUpTime);
            }
        }
    }

    private IEnumerator SetHumanState(Human inHuman, HumanDefs.HumanState inState, EmitterDefs.MovementStyle inStyle, bool inBlockJumping, float inDamageMultiplier)
    {
        if (inHuman == null)
        {
            yield break;
        }

        inHuman.BlockJump = inBlockJumping;
        inHuman.DamageMultiplier = inDamageMultiplier;

        // Jump blocking and damage scale are set before this one-frame wait; state and movement
        // style are set after it.
        yield return null;

        inHuman.SetStateTo(inState);

        switch (inStyle)
        {
            case EmitterDefs.MovementStyle.Fast:
                inHuman.SetMovementStyle(AIController.EMovementStyle.Fast);
                break;

            case EmitterDefs.MovementStyle.Crawl:
                inHuman.ForceMovementStyleToSlow();
                break;

            case EmitterDefs.MovementStyle.Normal:
                // Normal picks Jogging or Fast with even odds.
                inHuman.SetMovementStyle(Random.Range(0, 1.0f) < 0.5f ? AIController.EMovementStyle.Jogging : AIController.EMovementStyle.Fast);
                break;
        }
    }
}
