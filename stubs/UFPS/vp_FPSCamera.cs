// Stand-in for the UFPS plug-in's first-person camera (vp_FPSCamera): it knows the weapon in the
// player's hands (0 is none). Nothing is drawn and no weapon model is shown.
using UnityEngine;

public class vp_FPSCamera : MonoBehaviour
{
	public int CurrentWeaponID { get; set; }

	/// <summary>The camera's turn around the up axis, in degrees (tweened by name).</summary>
	public float Yaw { get; set; }
}
