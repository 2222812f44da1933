/// <summary>
/// Holds the detail levels that the game draws its graphics and effects with.
/// </summary>
public static class LODManager
{
	public static LODDefs.LOD CurrentGraphicLOD { get; set; }
	public static LODDefs.LOD CurrentEffectLOD { get; set; }

	public static void SetLOD(LODDefs.LOD inGraphicLOD, LODDefs.LOD inEffectLOD)
	{
		CurrentGraphicLOD = inGraphicLOD;
		CurrentEffectLOD = inEffectLOD;
	}
}
