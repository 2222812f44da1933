/*
 * Shakes the camera and pushes the player's controller with small random sideways forces. A
 * one-shot shake lasts m_ShakeDuration seconds, while enabling the component starts a shake with
 * no end. Each shake coroutine keeps the ID it was started with. Raising m_CoroutineID stops older
 * loops at their next step and keeps them from stopping the camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EarthQuake : OneShotMonoBehaviour
{
    public float m_CameraForce = 0.1f;
    public float m_MovementForce = 0.01f;
    public float m_ShakeDuration = 2f;

    vp_FPSPlayer m_Player;
    vp_FPSCamera m_Camera;
    /// <summary>
    /// Raised for every new shake and on disable; a shake keeps running only while the ID it
    /// captured still matches.
    /// </summary>
    int m_CoroutineID = 0;

    void Awake()
    {
        m_Player = GameObject.FindGameObjectWithTag("Player").GetComponent<vp_FPSPlayer>();
        m_Camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<vp_FPSCamera>();

        Checking.NullCheck(m_Player, "FPS Player", this);
        Checking.NullCheck(m_Camera, "FPS Camera", this);
    }

    void OnEnable()
    {
        StartCoroutine(Shake(Mathf.Infinity, ++m_CoroutineID));
    }

    void OnDisable()
    {
        m_Camera.StopEarthQuake();
        // Ends every running loop at its next fixed step, including the endless one started in
        // OnEnable.
        m_CoroutineID++;
    }

    public override void DoOneShot()
    {
        StartCoroutine(Shake(m_ShakeDuration, ++m_CoroutineID));
    }

    private IEnumerator Shake(float inDuration, int inCourutineID)
    {
        m_Camera.DoEarthQuake(m_CameraForce, m_CameraForce, inDuration, 1f, 0.0f);

        float end_time = Time.time + inDuration;

        while (Time.time < end_time && inCourutineID == m_CoroutineID)
        {
            // Fades the push over the last second: with 0.5 s left the factor is 0.5, and with
            // infinite duration it stays 1.
            float mute = Mathf.Min(end_time - Time.time, 1);
            m_Player.Controller.AddForce(
                mute * Random.Range(-m_MovementForce, m_MovementForce),
                0,
                mute * Random.Range(-m_MovementForce, m_MovementForce));
            yield return new WaitForFixedUpdate();
        }

        // A newer shake owns the camera now; only the current one stops it.
        if (inCourutineID == m_CoroutineID)
            m_Camera.StopEarthQuake();
    }
}
