using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Scene objects that several test files build alike.</summary>
static class TestScene
{
	/// <summary>The player with his inventory, and his FPS camera under him.</summary>
	internal static vp_FPSPlayer Player(out PlayerInventory outInventory, out GameObject outCamera)
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		vp_FPSPlayer fps_player = player.AddComponent<vp_FPSPlayer>();
		outInventory = player.AddComponent<PlayerInventory>();
		outCamera = new GameObject("FPSCamera");
		outCamera.transform.parent = player.transform;
		outCamera.AddComponent<vp_FPSCamera>();
		return fps_player;
	}

	/// <summary>The player with his controller, and his FPS camera, the main camera, under him.</summary>
	internal static GameObject ControlledPlayer(out GameObject outCamera)
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<vp_FPSPlayer>();
		player.AddComponent<vp_FPSController>();
		outCamera = new GameObject("FPSCamera");
		outCamera.tag = "MainCamera";
		outCamera.transform.parent = player.transform;
		outCamera.AddComponent<vp_FPSCamera>();
		return player;
	}

	/// <summary>The HUD camera (orthographic, one unit high) handed out by a CameraProfileManager, and the MessageManager with its inactive label.</summary>
	internal static MessageManager Messages()
	{
		Camera hud_camera = new GameObject("HUDCamera").AddComponent<Camera>();
		hud_camera.orthographic = true;
		hud_camera.orthographicSize = 1f;
		new GameObject("HUDProfiles").AddComponent<CameraProfileManager>().m_HUDCamera = hud_camera;
		GameObject hud = new GameObject("Messages");
		hud.SetActive(false);
		MessageManager messages = hud.AddComponent<MessageManager>();
		messages.m_MessageLabel = new GameObject("Message").AddComponent<UILabel>();
		messages.m_MessageLabel.gameObject.SetActive(false);
		messages.m_MessageLabel.transform.parent = hud.transform;
		hud.SetActive(true);
		return messages;
	}

	/// <summary>The HUD's player status: ten HP bar segments and the hazard icons, the biohazard one green.</summary>
	internal static PlayerStatusUpdater StatusHud()
	{
		GameObject hud = new GameObject("Status");
		hud.SetActive(false);
		PlayerStatusUpdater updater = hud.AddComponent<PlayerStatusUpdater>();
		updater.m_HPBarFilled = new UISprite[10];
		for (int i = 0; i < 10; ++i)
			updater.m_HPBarFilled[i] = new GameObject("HP").AddComponent<UISprite>();
		updater.m_BioHazard = new GameObject("BioHazard").AddComponent<UISprite>();
		updater.m_Radiation = new GameObject("Radiation").AddComponent<UISprite>();
		updater.m_BioHazard.color = Color.green;
		hud.SetActive(true);
		return updater;
	}
}
