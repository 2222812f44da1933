using UnityEngine;

/// <summary>
/// A despawn marker placed in a scene (through Despawner_Wrapper).
/// </summary>
public class Despawner : MonoBehaviour
{
}
