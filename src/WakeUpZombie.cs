/*
 * One-shot trigger that sets every zombie spawned by the target emitter to the Normal state. Awake
 * hides any renderer and leaves the component disabled.
 */
using UnityEngine;

public class WakeUpZombie : OneShotMonoBehaviour
{
    public ZombieEmitter m_TargetEmitter;

    public bool m_DrawGizmo = true;
    protected Color m_Color = new Color(1.0f, 1.0f, 1.0f, 0.3f);

    void Awake()
    {
        if (renderer != null)
            renderer.enabled = false;

        enabled = false;
    }

    public override void DoOneShot()
    {
        if (m_TargetEmitter == null)
        {
            Debug.LogError("Invalid target emitter!");
            return;
        }

        m_TargetEmitter.SetSpawnedZombieState(HumanDefs.HumanState.Normal);
    }
}
