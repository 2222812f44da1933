/*
 * Respawner that registers with BattleManager while enabled and chooses emitters relative to the
 * player's position. No emitter is offered once the spawned count reaches m_MaxAtOnce. Otherwise
 * every holder whose CanEmit accepts the player's transform is listed.
 */
using UnityEngine;
using System.Collections.Generic;

public class RespawnerGame : Respawner
{
    protected Color m_Color = new Color(1.0f, 0.5f, 0.0f, 0.3f);

    protected override void OnEnable()
    {
        base.OnEnable();
        BattleManager.RegisterSpawner(this);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        BattleManager.UnregisterSpawner(this);
    }

    protected override void GetAvailableEmitters(EmitterRespawnerBase[] inEmitterHolder, List<EmitterRespawnerBase> outAvaliableEmitters)
    {
        Transform lTransform = PlayerStatus.Player.transform;

        // Cleared first, so an early return hands back an empty list, which means nothing may
        // spawn.
        outAvaliableEmitters.Clear();

        // pierwszy warunek - sprawdzam czy jest jeszcze dostepny wolny zombie, jesli nie no to tylko dotego momentu
        int lSpawnedCount = GetAllSpawnedObjectCount();
        if (lSpawnedCount >= m_MaxAtOnce)
            return;

        float lDistance;
        foreach (EmitterRespawnerBase lHolder in inEmitterHolder)
        {
            if (lHolder.CanEmit(lTransform, out lDistance))
                outAvaliableEmitters.Add(lHolder);
        }
    }
}
