using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Manages triggering the helper arrow.
/// </summary>
public class ObjectiveHelperButton : Button
{
	/// <summary>
	/// The arrow.
	/// </summary>
	public GameObject m_ArrowPrefab;
	/// <summary>
	/// Our instance.
	/// </summary>
	private static ObjectiveHelperButton m_THIS;
	/// <summary>
	/// Manager our scaling.
	/// </summary>
	private Tweener m_ScaleTween;
	/// <summary>
	/// Manages our color.
	/// </summary>
	private Tweener m_ColorTween;
	/// <summary>
	/// Remembers our original scale.
	/// </summary>
	private Vector3 m_OriginalScale = Vector3.one;
	/// <summary>
	/// Remembers the last valid objective helper.
	/// </summary>
	private List<ObjectiveHelper> m_LastValidObjectiveHelpers;
	/// <summary>
	/// Coroutine ID.
	/// </summary>
	private int m_CoroutineID;
	/// <summary>
	/// Turn tween.
	/// </summary>
	private Tweener m_TurnTweener;

	/// <summary>
	/// Sets our visivibility.
	/// </summary>
	/// <param name="inVisible">If set to <c>true</c> in visible.</param>
	public static void SetVisible(bool inVisible)
	{
		if (m_THIS != null)
			m_THIS.m_UISprite.enabled = inVisible;
	}

	/// <summary>
	/// Runs the scale tween.
	/// </summary>
	private void RunScaleTween()
	{
		TweenScale();
		TweenColor();
	}

	/// <summary>
	/// Tweens our color.
	/// </summary>
	private void TweenColor()
	{
		if (m_ColorTween != null)
			m_ColorTween.Kill();

		m_UISprite.color = Color.white;
		TweenParms tween_parms = new TweenParms();
		// Yoyo with six loops of 0.2 s goes white to orange and back three times, ending white.
		tween_parms.Prop("color", new Color(1f, 0.4f, 0f, 1f));
		tween_parms.Ease(EaseType.EaseInOutQuad);
		tween_parms.Loops(6, LoopType.Yoyo);
		m_ColorTween = HOTween.To(m_UISprite, 0.2f, tween_parms);
	}

	/// <summary>
	/// Tweens our scale.
	/// </summary>
	private void TweenScale()
	{
		if (m_ScaleTween != null)
			m_ScaleTween.Kill();

		Transform sprite_transform = m_UISprite.transform;
		// The scale is reset before tweening, so a restart mid-pulse does not grow from an already
		// enlarged size.
		sprite_transform.localScale = m_OriginalScale;

		TweenParms tween_parms = new TweenParms();
		tween_parms.Prop("localScale", 1.2f * m_OriginalScale, false);
		tween_parms.Ease(EaseType.EaseInOutQuad);
		tween_parms.Loops(6, LoopType.Yoyo);
		m_ScaleTween = HOTween.To(sprite_transform, 0.2f, tween_parms);
	}

	/// <summary>
	/// Awake this instance.
	/// </summary>
	/// <remarks>
	/// Caches our singleton and original scale.
	/// </remarks>
	private void Awake()
	{
		Checking.NullCheck(m_ArrowPrefab, "Arrow Prefab", this);
		m_THIS = this;
		m_OriginalScale = m_UISprite.transform.localScale;
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	private void OnDestroy()
	{
		m_THIS = null;
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	private void OnEnable()
	{
		base.OnEnable();

		ObjectiveManager.OnObjectiveHelperChanged += ObjectiveChanged;
		ControllerManager.GetButton(ControllerManager.ButtonType.ObjectiveHelper).OnButtonStateChanged += OnButtonPressed;

		if (m_IsInitialized)
		{
			TryShowButton();
		}
	}

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	private void OnDisable()
	{
		ControllerManager.GetButton(ControllerManager.ButtonType.ObjectiveHelper).OnButtonStateChanged -= OnButtonPressed;
		ObjectiveManager.OnObjectiveHelperChanged -= ObjectiveChanged;
		base.OnDisable();
	}

	/// <summary>
	/// Raises the initialize event.
	/// </summary>
	protected override void OnInitialize()
	{
		base.OnInitialize();

		if (enabled)
			TryShowButton();
	}

	/// <summary>
	/// Event when the objective have changed.
	/// </summary>
	/// <remarks>
	/// Increase the coroutine ID to stop any arrow and try show the button.
	/// </remarks>
	private void ObjectiveChanged ()
	{
		// Bumping the ID stops any arrow still running for the old objective.
		++m_CoroutineID;
		TryShowButton ();
	}

	/// <summary>
	/// Tries to show the button.
	/// </summary>
	/// <remarks>
	/// If we can't, hide it.
	/// If we can then show it and activate the animation.
	/// </remarks>
	private void TryShowButton ()
	{
		m_LastValidObjectiveHelpers = ObjectiveManager.GetMostValidObjectiveHelpers();

		if (m_LastValidObjectiveHelpers == null)
		{
			m_UISprite.enabled = false;
		}
		else
		{
			m_UISprite.enabled = true;
			RunScaleTween ();
		}
	}

	/// <summary>
	/// Raises the button pressed event.
	/// </summary>
	/// <remarks>
	/// Launches the arrow.
	/// </remarks>
	/// <param name="inButtonState">In button state.</param>
	private void OnButtonPressed(ControllerManager.ButtonStateInfo inButtonState)
	{
		if (inButtonState.m_Phase != TouchPhase.Began)
			return;

		Vector3		player_position = PlayerStatus.Player.transform.position;
		Vector3		target_position;

		// If we can't get a list of ObjectiveHelper, bail out
		bool has_objective_helpers = GetNearestObjectiveHelper(player_position, out target_position);
		if (!has_objective_helpers)
			return;

		// Launch the arrow
		GameObject arrow = Instantiate(m_ArrowPrefab) as GameObject;
		// Each press bumps the ID, so an earlier arrow stops and is destroyed at its next frame.
		StartCoroutine (HandleArrowPositionAndRotation (arrow, target_position, 5f, ++m_CoroutineID));
	}

	/// <summary>
	/// Gets the nearest objective helper.
	/// </summary>
	/// <param name="inPosition">Reference of our actual position.</param>
	/// <param name="outPosition">The position of our objective helper.</param>
	/// <returns>True if we found an objective, false otherwise.</returns>
	private bool GetNearestObjectiveHelper(Vector3 inPosition, out Vector3 outPosition)
	{
		outPosition = Vector3.zero;
		if (m_LastValidObjectiveHelpers == null || m_LastValidObjectiveHelpers.Count == 0)
			return false;

		float min_sqrmagnitude = float.MaxValue;
		for (int i = 0, c = m_LastValidObjectiveHelpers.Count; i < c; ++i)
		{
			ObjectiveHelper			helper = m_LastValidObjectiveHelpers[i];
			if (helper == null)
				continue;

			Vector3					target_position = helper.transform.position;
		    float					sqrmagnitude = (target_position - inPosition).sqrMagnitude;

			if (sqrmagnitude < min_sqrmagnitude)
			{
			    outPosition = target_position;
			    min_sqrmagnitude = sqrmagnitude;
			}
		}

		// A helper at the world origin is taken as nothing found.
		if ( outPosition == Vector3.zero )
		    return false;

		return true;
	}

	/// <summary>
	/// Controls the rotation and position of the arrow.
	/// </summary>
	/// <remarks>
	/// Rotates the player to face the objective and
	/// manages the arrow position and rotation.
	/// </remarks>
	/// <returns>Iterator.</returns>
	/// <param name="inArrow">Our arrow instance.</param>
	/// <param name="inTargetPosition">Our objective position.</param>
	private IEnumerator HandleArrowPositionAndRotation(GameObject inArrow, Vector3 inTargetPosition, float inDuration, int inCoroutineID)
	{
		if (m_TurnTweener != null)
			m_TurnTweener.Kill();

		Transform		player_transform = PlayerStatus.Player.transform;

		// Turn player to face arrow
		TurnPlayer(player_transform, inTargetPosition);

		Transform		arrow_tranform	= inArrow.transform;
		float			end_time		= Time.time + inDuration;

		// Turn off particle system.
		ParticleSystem	ptcs = inArrow.GetComponentInChildren<ParticleSystem>();
		// With particles the arrow lives two more seconds after they are stopped, so they can fade
		// out.
		if (ptcs)
			end_time += 2;
		StartCoroutine(TurnOffParticle(ptcs, inDuration, inCoroutineID));

		while (inCoroutineID == m_CoroutineID && Time.time < end_time)
		{
			if ( arrow_tranform == null || player_transform == null)
				break;

			Vector3		player_pos = player_transform.position;
			arrow_tranform.position = player_pos;

			Vector3		direction_forward = inTargetPosition - player_pos;
			// Y is flattened so the arrow and the turn stay level.
			direction_forward.y = 0;
			arrow_tranform.rotation = Quaternion.LookRotation(direction_forward, Vector3.up);

			yield return null;
		}

		if (inArrow != null)
			Destroy(inArrow);
	}

	/// <summary>
	/// Turns the player to face the objective.
	/// </summary>
	/// <param name="inPlayerTransform">Reference to our transform (so we don't need to fetch it every frame).</param>
	/// <param name="inTargetPosition">Target position.</param>
	private void TurnPlayer(Transform inPlayerTransform, Vector3 inTargetPosition)
	{
		Vector3 direction = inTargetPosition - inPlayerTransform.position;
		direction.y = 0;
		Quaternion forward = Quaternion.FromToRotation(inPlayerTransform.forward, direction);

		TweenParms parms = new TweenParms();

		float current_angle = forward.eulerAngles.y;
		// The yaw is mapped into -180..180 so the relative tween takes the shorter way: 270
		// degrees becomes -90.
		if (current_angle > 180)
			current_angle -= 360;
		else if (current_angle < -180)
			current_angle += 360;

		parms.Prop("Yaw", current_angle, true);
		parms.Ease(EaseType.EaseInOutSine);
		
		// The turn time scales with player time, so 0.7 s at multiplier 1.
		m_TurnTweener = HOTween.To(PlayerStatus.Player.Camera, 0.7f * TimeManager.PlayerTimeMultiplier, parms);
	}

	/// <summary>
	/// Turns the particle off.
	/// </summary>
	/// <returns>Iterator.</returns>
	/// <param name="inParticleSystem">Particle system attached to our prefab.</param>
	/// <param name="inDuration">Duration of the coroutine. We're gonna wait some if there's a partice attached.</param>
	/// <param name="inCoroutineID">Coroutine ID.</param>
	private IEnumerator TurnOffParticle(ParticleSystem inParticleSystem, float inDuration, int inCoroutineID)
	{
		yield return new WaitForSeconds(inDuration);

		if (inCoroutineID != m_CoroutineID)
			yield break;

		if (inParticleSystem != null)
			inParticleSystem.Stop();
	}
}
