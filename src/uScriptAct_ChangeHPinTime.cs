/*
 * Applies a steady HP change to the player over time. StartHP stores the rate, end time, floor and
 * damage type in static fields and launches a coroutine on the shared utility behaviour. Each
 * frame that coroutine adds rate times deltaTime, clamps the result at the floor and stops once
 * the end time passes. Because the fields are static, every node instance shares them, so a newer
 * Start or any Stop replaces the running effect. Each loop checks its own coroutine ID and exits
 * once the ID has moved on, and the player's death ends the effect through OnDeath.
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
[FriendlyName("Change players HP in Time", "")]
public class uScriptAct_ChangeHPinTime : uScriptLogic
{
    public enum DamageType
    {
        BioHazard,
        Radiation,
    }

    /// <summary>
    /// Static state shared by every instance of the node; the most recent Start overwrites it.
    /// </summary>
    static float m_HPS = 0f;
    static float m_EndTime;
    static DamageType m_DamageType;
    static float m_MinHP;

    /// <summary>
    /// Generation counter. Each Start and each Stop increments it, and a loop keeps running only
    /// while its own ID still matches.
    /// </summary>
    static int m_CoroutineID;

    /// <summary>
    /// The loop that showed the icon; only it hides the icon, so a restart keeps the new one.
    /// </summary>
    static int m_IconCoroutineID;

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Start")]
    public void StartHP(
        [FriendlyName("HP per second")] 
        float inHPs,
        [FriendlyName("Duration")] 
        float inDuration,
        [FriendlyName("Min HP")]
        float inMinHP,
        [FriendlyName("Damage Type")]
        DamageType inDamageType
        )
    {
        m_HPS = inHPs;
        // The end time is absolute game time. For example, Time.time 10 with Duration 5 makes the
        // loop stop once Time.time passes 15.
        m_EndTime = Time.time + inDuration;
        m_DamageType = inDamageType;
        m_MinHP = inMinHP;

        // The settings are stored even when there is no player, but no loop starts in that case.
        if (PlayerStatus.Player == null)
            return;

        UScriptUtilityBehavior.Get().StartCoroutine(HandleHPChange(++m_CoroutineID));
    }


    [FriendlyName("Stop")]
    public void StopHP(
        [FriendlyName("HP per second")] 
        float inHPs,
        [FriendlyName("Duration")] 
        float inDuration,
        [FriendlyName("Min HP")]
        float inMinHP,
        [FriendlyName("Damage Type")]
        DamageType inDamageType
        )
	{
        StopAll();
	}

    IEnumerator HandleHPChange( int inCoroutineID )
    {
        // The handler is added at the start of each run and removed on exit, so a death during the
        // effect calls StopAll.
        PlayerStatus.OnDeath += new PlayerStatus.OnDeathDelegate(OnDeath);
        m_IconCoroutineID = inCoroutineID;
        switch (m_DamageType)
        {
            case DamageType.BioHazard:
                PlayerStatusUpdater.ShowBioHazard();
                break;
            case DamageType.Radiation:
                PlayerStatusUpdater.ShowRadiation();
                break;
        }
        while (inCoroutineID == m_CoroutineID)
        {
            if (Time.time > m_EndTime)
            {
                break;
            }

            // The rate is per second. With HP 50, m_HPS -4 and a 0.02 s frame, the result is
            // 49.92, and anything below m_MinHP is raised to m_MinHP.
            float res_hp = PlayerStatus.Player.GetHP() + m_HPS * Time.deltaTime;
            if (res_hp < m_MinHP)
            {
                res_hp = m_MinHP;
            }

            PlayerStatus.Player.SetHP( res_hp );
            yield return null;
        }

        if (m_IconCoroutineID == inCoroutineID)
            PlayerStatusUpdater.HideAllIcons();
        // Removing a new delegate built from the same method and target detaches the one added at
        // the start of the run.
        PlayerStatus.OnDeath -= new PlayerStatus.OnDeathDelegate(OnDeath);
    }

    private void OnDeath()
    {
        StopAll();
    }

    private void StopAll()
    {
        m_HPS = 0f;
        m_EndTime = 0f;
        // Bumping the ID makes any running loop see a mismatch on its next frame and exit, hiding
        // its icon if it was the loop that showed it.
        ++m_CoroutineID;
    }
}
