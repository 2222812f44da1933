// Stand-in for the UFPS plug-in's projectile (vp_Bullet): who shot it and whether it was aimed.
// Its flight, hits and damage are not rebuilt.
using UnityEngine;

public class vp_Bullet : MonoBehaviour
{
	public bool AimedBulled;
	public GameObject Owner;
	public MonoBehaviour OwnerBrain;
}
