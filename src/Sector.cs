using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A box of the level, m_Size around its transform, known to SectorGraph while enabled. Besides the
/// scene's own, it holds the renderers of bodies lying in it for a while (temporary renderers).
/// </summary>
public class Sector : MonoBehaviour
{
    public Vector3 m_Size = new Vector3(10.0f, 10.0f, 10.0f);

    private List<SkinnedMeshRenderer> m_TemporaryRenderers = new List<SkinnedMeshRenderer>();

    void OnEnable()
    {
        SectorGraph.RegisterSector(this);
    }

    void OnDisable()
    {
        SectorGraph.UnregisterSector(this);
    }

    public bool Contains(Vector3 inPosition)
    {
        Vector3 lOffset = inPosition - transform.position;
        return Mathf.Abs(lOffset.x) <= 0.5f * m_Size.x && Mathf.Abs(lOffset.y) <= 0.5f * m_Size.y && Mathf.Abs(lOffset.z) <= 0.5f * m_Size.z;
    }

    public void RegisterTemporaryRenderer(SkinnedMeshRenderer inRenderer)
    {
        if (!m_TemporaryRenderers.Contains(inRenderer))
            m_TemporaryRenderers.Add(inRenderer);
    }

    public void UnregisterTemporaryRenderer(SkinnedMeshRenderer inRenderer)
    {
        m_TemporaryRenderers.Remove(inRenderer);
    }
}
