/*
 * One-shot trigger that asks MusicManager to play the chosen ambient music type. Awake hides any
 * renderer and disables the component, leaving DoOneShot as its only action.
 */
using UnityEngine;

public class MusicChanger : OneShotMonoBehaviour
{
    public AudioManager.MusicType m_MusicType = AudioManager.MusicType.Ambient;
    public float m_Volume = 1.0f;
    public float m_Delay = 1.0f;

    public bool m_DrawGizmo = true;
    protected Color m_Color = new Color(1.0f, 0, 0.0f, 0.3f);

    void Awake()
    {
        if (renderer != null)
            renderer.enabled = false;

        enabled = false;
    }

    public override void DoOneShot()
    {
        MusicManager.PlayAmbientMusic(m_MusicType);
    }
}
