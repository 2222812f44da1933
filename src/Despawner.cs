using UnityEngine;

/// <summary>
/// A despawn marker placed in a scene (through Despawner_Wrapper); the scripts use none of its
/// members.
/// </summary>
public class Despawner : MonoBehaviour
{
}
