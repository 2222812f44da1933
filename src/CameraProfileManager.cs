using UnityEngine;

/// <summary>
/// Hands out the level's cameras: the player's camera and the HUD camera. HUDCameraReady stays null
/// until the manager has started.
/// </summary>
public class CameraProfileManager : MonoBehaviour
{
	public Camera m_PlayerCamera;
	public Camera m_HUDCamera;

	public static Camera PlayerCamera { get; private set; }
	public static Camera HUDCameraReady { get; private set; }

	void Awake()
	{
		PlayerCamera = m_PlayerCamera;
	}

	void Start()
	{
		HUDCameraReady = m_HUDCamera;
	}

	void OnDestroy()
	{
		PlayerCamera = null;
		HUDCameraReady = null;
	}

	/// <summary>
	/// The HUD camera, once it is ready.
	/// </summary>
	public static Camera HUDCamera
	{
		get { return HUDCameraReady; }
	}
}
