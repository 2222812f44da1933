using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The sectors of the level.
/// </summary>
public static class SectorGraph
{
    private static List<Sector> m_Sectors = new List<Sector>();

    public static void RegisterSector(Sector inSector)
    {
        if (!m_Sectors.Contains(inSector))
            m_Sectors.Add(inSector);
    }

    public static void UnregisterSector(Sector inSector)
    {
        m_Sectors.Remove(inSector);
    }

    /// <summary>
    /// Every sector that holds inPosition: more than one on a border.
    /// </summary>
    public static List<Sector> GetSectorsFor(Vector3 inPosition)
    {
        List<Sector> lSectors = new List<Sector>();
        foreach (Sector lSector in m_Sectors)
            if (lSector.Contains(inPosition))
                lSectors.Add(lSector);
        return lSectors;
    }
}
