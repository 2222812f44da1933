/*
 * Shakes the player's camera for a set time and can also push the player's controller around. Each
 * input first stops any running camera quake and bumps this instance's coroutine ID, which makes
 * an older Shake loop exit. The two Shake inputs then start a new coroutine unless Strength is
 * zero or less.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/PlayerStatus")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Earth Quake", "Activate/Deactivate EarthQuake")]
public class uScriptAct_EarthQuake : uScriptLogic
{
    /// <summary>
    /// Per-instance generation counter; only the loop whose ID still matches keeps applying force.
    /// </summary>
    int m_CoroutineID = 0;

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Shake Camera Only")]
    public void Shake1(
        float Duration,
        float Strength)
    {
        PlayerStatus.Player.Camera.StopEarthQuake();
        ++m_CoroutineID;
        // To prevent continously shaking... Just do a reset and returns
        if (Strength <= 0.0f) return;

        UScriptUtilityBehavior.Get().StartCoroutine(Shake(Duration, Strength, false, m_CoroutineID));
    }

    [FriendlyName("Shake Camera and Player")]
    public void Shake2(
        float Duration,
        float Strength)
    {
        PlayerStatus.Player.Camera.StopEarthQuake();
        ++m_CoroutineID;
        // To prevent continously shaking... Just do a reset and returns
        if (Strength <= 0.0f) return;
        UScriptUtilityBehavior.Get().StartCoroutine(Shake(Duration, Strength, true, m_CoroutineID));
    }

    [FriendlyName("Stop")]
    public void Stop(
        float Duration,
        float Strength)
    {
        PlayerStatus.Player.Camera.StopEarthQuake();
        ++m_CoroutineID;
    }

    IEnumerator Shake(float inDuration, float inStrength, bool inWithPlayer, int inCourutineID)
    {
        vp_FPSPlayer player = PlayerStatus.Player;
        vp_FPSCamera camera = player.Camera;
        // The camera shake is handed to the camera once here. The loop below only adds forces to
        // the player.
        camera.DoEarthQuake(inStrength, inStrength, inDuration, 1f, 0f);

        float end_time = Time.time + inDuration;

        while (Time.time < end_time && inCourutineID == m_CoroutineID)
        {
            if (inWithPlayer)
            {
                // The force fades out over the last second. With 0.4 s left, mute is 0.4, so
                // Strength 10 gives random pushes within plus or minus 4 on X and Z.
                float mute = Mathf.Min(end_time - Time.time, 1.0f);
                player.Controller.AddForce(mute * UnityEngine.Random.Range(-inStrength, inStrength), 0, mute * UnityEngine.Random.Range(-inStrength, inStrength));
            }
            // Forces are added once per physics step rather than once per rendered frame.
            yield return new WaitForFixedUpdate();
        }
    }
}
