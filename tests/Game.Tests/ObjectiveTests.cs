/*
 * Checks the objective system through the uScript update node. It checks which objective helper is
 * reported as most valid for each objective state. It also checks how the HUD helper button
 * reacts: it pulses its sprite and, on press, spawns a guiding arrow that turns the camera and
 * then goes away. The constructor resets the engine loop and marks every objective finished, since
 * objective state is static and would otherwise carry over between tests. Each test then builds
 * its own helpers and HUD objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ObjectiveTests
{
	readonly GameObject m_Player;
	readonly vp_FPSCamera m_Camera;

	public ObjectiveTests()
	{
		EngineLoop.Reset();
		// the objectives' state is static: every objective starts finished
		foreach (ObjectiveDefs.ObjectivesAll id in Enum.GetValues(typeof(ObjectiveDefs.ObjectivesAll)))
			ObjectiveManager.SetObjectiveState((int)id, ObjectiveManager.ObjectiveState.Finished);
		// A player tagged Player with an FPS camera child; the button test reads that camera's yaw
		// after the arrow has turned it.
		m_Player = new GameObject("Player");
		m_Player.tag = "Player";
		m_Player.AddComponent<vp_FPSPlayer>();
		GameObject camera = new GameObject("FPSCamera");
		camera.transform.parent = m_Player.transform;
		m_Camera = camera.AddComponent<vp_FPSCamera>();
	}

	/// <summary>
	/// Places a helper for the given objective at a position. Several helpers may share one
	/// objective, and the first test expects only the first one created to be reported.
	/// </summary>
	static ObjectiveHelper Helper(ObjectiveDefs.ObjectivesAll inID, Vector3 inPosition)
	{
		GameObject go = new GameObject("Helper");
		go.transform.position = inPosition;
		ObjectiveHelper helper = go.AddComponent<ObjectiveHelper>();
		helper.m_ObjectiveID = inID;
		return helper;
	}

	[Fact]
	public void UpdateObjectiveActivatesTheFirstHelperAndFinishingRemovesIt()
	{
		ObjectiveHelper first = Helper(ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, new Vector3(5f, 0f, 0f));
		Helper(ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, new Vector3(9f, 0f, 0f));
		uScriptAct_UpdateObjective node = new uScriptAct_UpdateObjective();

		// With the last argument false, setting InProgress leaves no helper reported as most
		// valid.
		node.In(ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, ObjectiveManager.ObjectiveState.InProgress, false);
		Assert.Null(ObjectiveManager.GetMostValidObjectiveHelpers());

		// Passing true makes the first helper, at x = 5, the only one reported; the second, at x =
		// 9, is left out of the list.
		node.In(ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, ObjectiveManager.ObjectiveState.InProgress, true);
		Assert.Equal(new List<ObjectiveHelper> { first }, ObjectiveManager.GetMostValidObjectiveHelpers());

		// Finishing the objective clears the reported helpers again.
		node.In(ObjectiveDefs.ObjectivesAll.AW00_P_Obj5, ObjectiveManager.ObjectiveState.Finished, false);
		Assert.Null(ObjectiveManager.GetMostValidObjectiveHelpers());
	}

	[Fact]
	public void HelperButtonPulsesWhileAHelperIsValidAndItsPressShowsTheWay()
	{
		GameObject hud = new GameObject("ObjectiveHelperButton");
		// Kept inactive while its fields are filled, so the button's components are not started
		// before the sprite, arrow prefab and particles are set.
		hud.SetActive(false);
		ObjectiveHelperButton button = hud.AddComponent<ObjectiveHelperButton>();
		button.m_ButtonType = ControllerManager.ButtonType.ObjectiveHelper;
		GameObject sprite = new GameObject("Sprite");
		sprite.transform.parent = hud.transform;
		button.m_UISprite = sprite.AddComponent<UISprite>();
		button.m_ArrowPrefab = new GameObject("Arrow");
		GameObject sparks = new GameObject("Sparks");
		sparks.transform.parent = button.m_ArrowPrefab.transform;
		// The arrow prefab carries playing sparks, which the test later expects stopped before the
		// arrow itself is destroyed.
		sparks.AddComponent<ParticleSystem>().Play();
		hud.SetActive(true);
		// With no valid helper yet, the button's sprite stays hidden.
		EngineLoop.Step(0.1f);
		Assert.False(button.m_UISprite.enabled);

		Helper(ObjectiveDefs.ObjectivesAll.AW00_P_Obj1, new Vector3(10f, 0f, 0f));
		new uScriptAct_UpdateObjective().In(ObjectiveDefs.ObjectivesAll.AW00_P_Obj1, ObjectiveManager.ObjectiveState.InProgress, true);
		Assert.True(button.m_UISprite.enabled);
		EngineLoop.Step(0.1f);
		// Pulse: 0.1 s after a helper becomes valid the sprite is scaled past 1.05, and after 1.2
		// s more it is back at 1 to three decimals.
		Assert.True(sprite.transform.localScale.x > 1.05f);
		EngineLoop.Run(1.2f);
		Assert.Equal(1f, sprite.transform.localScale.x, 3);

		// Pressing spawns a clone of the arrow prefab. With the player at (0,0,-10) and the helper
		// at (10,0,0), the arrow sits at the player and faces (10,0,10) normalized, that is
		// (1,0,1)/√2, and 0.8 s after the press the camera yaw is expected at 90.
		hud.SendMessage("OnPress", true);
		GameObject arrow = GameObject.Find("Arrow(Clone)");
		m_Player.transform.position = new Vector3(0f, 0f, -10f);
		EngineLoop.Step(0.1f);
		Assert.Equal(m_Player.transform.position, arrow.transform.position);
		Assert.True(Vector3.Distance(new Vector3(1f, 0f, 1f).normalized, arrow.transform.forward) < 0.001f);
		EngineLoop.Run(0.7f);
		Assert.Equal(90f, m_Camera.Yaw, 1);

		// At 5.1 s after the press the sparks have stopped but the arrow still exists; at 7.2 s it
		// has been destroyed, which Unity's overloaded == reports as null.
		EngineLoop.Run(4.3f);
		Assert.False(arrow.GetComponentInChildren<ParticleSystem>().isPlaying);
		Assert.True(arrow != null);
		EngineLoop.Run(2.1f);
		Assert.True(arrow == null);

		// Finishing the objective hides the button's sprite again.
		new uScriptAct_UpdateObjective().In(ObjectiveDefs.ObjectivesAll.AW00_P_Obj1, ObjectiveManager.ObjectiveState.Finished, false);
		Assert.False(button.m_UISprite.enabled);
	}
}
