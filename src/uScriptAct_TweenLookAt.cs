/*
 * A graph node that turns the player camera's yaw toward a focus object. In records the start and
 * end yaw. Update, which the graph calls each frame, lerps between them and raises Finished once.
 */
using System;
using UnityEngine;

[NodePath("!Project-Z/Actions/Camera")]
[FriendlyName("Tween Look At", "Turns the player's view toward the focus over the given time.")]
public class uScriptAct_TweenLookAt : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, EventArgs args);
	
	[FriendlyName("Finished")]
	public event uScriptEventHandler Finished;
	
	private bool m_Turning;
	private float m_FromYaw;
	private float m_ToYaw;
	private float m_Duration;
	private float m_Elapsed;
	
	[FriendlyName("Out")]
	public bool Out { get { return true; } }
	
	[FriendlyName("In")]
	public void In(GameObject Focus, float time)
	{
		vp_FPSCamera camera = PlayerStatus.Player.Camera;
		Vector3 direction = Focus.transform.position - camera.transform.position;
		float angle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
		
		// The turn takes the shorter way round.
		m_FromYaw = camera.Yaw;
		// Example: a yaw of 170 and an angle of -170 give Repeat(-160, 360) = 200, minus 180 = 20,
		// so the target is 190, a 20-degree turn rather than 340.
		m_ToYaw = m_FromYaw + Mathf.Repeat(angle - m_FromYaw + 180f, 360f) - 180f;
		m_Duration = time;
		m_Elapsed = 0f;
		m_Turning = true;
	}
	
	/// <summary>
	/// Advances the turn; the graph calls it every frame. Finished is raised when the view faces the focus.
	/// </summary>
	public void Update()
	{
		if (!m_Turning)
			return;
		
		m_Elapsed += Time.deltaTime;
		// A time of zero or less finishes the turn on the first Update.
		float t = m_Duration > 0f ? Mathf.Clamp01(m_Elapsed / m_Duration) : 1f;
		PlayerStatus.Player.Camera.Yaw = Mathf.Lerp(m_FromYaw, m_ToYaw, t);
		
		if (t >= 1f)
		{
			m_Turning = false;
			if (Finished != null)
				Finished(this, new EventArgs());
		}
	}
}
