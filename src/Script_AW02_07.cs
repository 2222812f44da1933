/*
 * Runs a one-time scripted sequence when the Trigger_Start object raises a message-on or
 * message-toggle event. The first such event sets a guard flag and then, in a single call, starts
 * a chain of three speeches, turns SloMo_Script off, turns AchievementGuard on, marks an objective
 * finished, turns RazorGameObject on and activates a cutscene. Later steps continue in two ways:
 * through completion events that the speech and cutscene nodes raise, and through delay nodes that
 * Update polls each frame while their DrivenDelay flag is set. After the cutscene is activated,
 * the player is moved to a marker and Door_Cam_Start is sent a disable event. When the cutscene
 * finishes, the razor is turned off, SpawnRazor gets a one-shot, Script is turned on and a battle
 * is force-started. Start and OnEnable subscribe to Trigger_Start's events, and
 * m_RegisteredForEvents keeps that subscription from being added twice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.Serializable]
public class Script_AW02_07 : uScriptLogic
{




    /// <summary>
    /// Camera reference string, copied into the cutscene node's input each time Relay_Activate_30
    /// or Relay_Deactivate_30 runs, so a change made before activation takes effect.
    /// </summary>
    public string CameraReference = "";


    /// <summary>
    /// Holds the position that Relay_In_17 reads from Player_Position_Object, and Relay_In_19
    /// applies it to Player. It stays at the zero vector until Relay_In_17 has run once.
    /// </summary>
    private Vector3 local_21_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );


    /// <summary>
    /// Delay length in seconds for delay node 6. Relay_In_6 copies it into that node's duration,
    /// and so does every polling frame, so with the default of 0.5 that delay waits half a second.
    /// </summary>
    public float Pause_Duration = (float)0.5;

    /// <summary>
    /// Clip name handed to the cutscene node together with Animation and CameraReference. It is
    /// read fresh on each activation.
    /// </summary>
    public string RazorClipName = "";

    /// <summary>
    /// Seconds to wait between the end of the first speech and the start of the second. With the
    /// default of 3, speech 14 starts about 3 seconds after speech 11 reports FinishedPlaying.
    /// </summary>
    public float Speech_Delay = (float)3;

    /// <summary>
    /// Set by SetParent, and the same object is passed on to every node instance.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;


    /// <summary>
    /// False until Start or OnEnable has run and again after OnDisable. While it is false, every
    /// "previous differs or not registered" check is forced to true, so the next sync re-hooks
    /// Trigger_Start and refreshes all the shadow fields even when the object references have not
    /// changed.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    #region Variables
    /// <summary>
    /// Turned on by toggle node 28 as part of the first step of the sequence.
    /// </summary>
    public UnityEngine.GameObject AchievementGuard = default(UnityEngine.GameObject);

    /// <summary>
    /// Each public GameObject has a private _previous shadow that records the value seen at the
    /// last sync. Only Trigger_Start uses its shadow to move event subscriptions. The others are
    /// only kept in step.
    /// </summary>
    private UnityEngine.GameObject AchievementGuard_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Object passed to the cutscene node as its animation source.
    /// </summary>
    public UnityEngine.GameObject Animation = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Animation_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Target of the behavior event that node 23 sends, with inToChildren true, once the player has
    /// been repositioned after the cutscene starts.
    /// </summary>
    public UnityEngine.GameObject Door_Cam_Start = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Door_Cam_Start_previous = default(UnityEngine.GameObject);

/// <summary>
/// Guard that makes the sequence run once. Relay_In_4 continues only while it is false, and
/// Relay_True_5 sets it to true before doing anything else. OnDisable does not clear it, so
/// disabling and re-enabling the script does not replay the sequence.
/// </summary>
bool local_camera_started_System_Boolean = (bool) false;

    /// <summary>
    /// Object moved by Relay_In_19 to the position read from Player_Position_Object.
    /// </summary>
    public UnityEngine.GameObject Player = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Player_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Marker whose position Relay_In_17 reads. Player is then placed at that position.
    /// </summary>
    public UnityEngine.GameObject Player_Position_Object = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Player_Position_Object_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Turned on by node 34 when the objective update succeeds and turned off by node 32 when the
    /// cutscene finishes.
    /// </summary>
    public UnityEngine.GameObject RazorGameObject = default(UnityEngine.GameObject);

    private UnityEngine.GameObject RazorGameObject_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Turned on by node 8 just before the 0.1 second delay that leads to the forced battle start.
    /// </summary>
    public UnityEngine.GameObject Script = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Script_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Turned off by node 26 in the same step that starts the first speech.
    /// </summary>
    public UnityEngine.GameObject SloMo_Script = default(UnityEngine.GameObject);

    private UnityEngine.GameObject SloMo_Script_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Object whose TriggerSensor_Wrapper receives DoOneShot in Relay_DoOneShot_35. It is looked up
    /// at call time, not cached.
    /// </summary>
    public UnityEngine.GameObject SpawnRazor = default(UnityEngine.GameObject);

    private UnityEngine.GameObject SpawnRazor_previous = default(UnityEngine.GameObject);

    /// <summary>
    /// Source of all entry events. SyncUnityHooks and RegisterForUnityHooks attach this script's
    /// handlers to its uScript_BehaviorCustom component, and they add that component if it is
    /// missing.
    /// </summary>
    public UnityEngine.GameObject Trigger_Start = default(UnityEngine.GameObject);

    private UnityEngine.GameObject Trigger_Start_previous = default(UnityEngine.GameObject);


/// <summary>
/// Each graph node below is one long-lived instance with its own input and output fields. The relay
/// methods copy the current inputs in just before calling the node and read its Out or AfterDelay
/// flags right after. Reusing the instance means that nodes with timing state, such as delays and
/// speeches, keep that state between calls.
/// </summary>
uScriptAct_ForceStartBattle logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_1 = new uScriptAct_ForceStartBattle( );
bool logic_uScriptAct_ForceStartBattle_Out_1 = true;

uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_4 = new uScriptCon_CompareBool( );
/// <summary>
/// Input of the compare node. Relay_In_4 overwrites it with the guard flag before every comparison.
/// </summary>
bool logic_uScriptCon_CompareBool_Bool_4 = (bool) false;
bool logic_uScriptCon_CompareBool_True_4 = true;
bool logic_uScriptCon_CompareBool_False_4 = true;

/// <summary>
/// The SetBool node writes its result through an out parameter into Target_5, and the relay then
/// copies Target_5 into the guard flag.
/// </summary>
uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_5 = new uScriptAct_SetBool( );
bool logic_uScriptAct_SetBool_Target_5 = (bool) false;
bool logic_uScriptAct_SetBool_Out_5 = true;
bool logic_uScriptAct_SetBool_SetTrue_5 = true;
bool logic_uScriptAct_SetBool_SetFalse_5 = true;

/// <summary>
/// Duration 0 is only the initial value. Relay_In_6 replaces it with Pause_Duration before the node
/// is started.
/// </summary>
uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_6 = new uScriptAct_Delay( );
float logic_uScriptAct_Delay_Duration_6 = 0.0f;
bool logic_uScriptAct_Delay_Immediate_6 = true;
bool logic_uScriptAct_Delay_AfterDelay_6 = true;
/// <summary>
/// The DrivenDelay flags tell Update which delays to poll. A relay sets its flag to true after
/// calling In, and each poll replaces the flag with the node's DrivenDelay() result, so polling
/// stops once that call returns false.
/// </summary>
bool logic_uScriptAct_Delay_DrivenDelay_6 = false;

uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8 = new uScriptAct_ToggleGameObject( );
/// <summary>
/// The target arrays of the toggle, position and event nodes start empty and are rebuilt as
/// one-element arrays from the matching public field on every call.
/// </summary>
UnityEngine.GameObject[] logic_uScriptAct_ToggleGameObject_Target_8 = new UnityEngine.GameObject[] {};
/// <summary>
/// DeactivateChildren is true for nodes 8 and 26 and false for nodes 28, 32 and 34. Each value is
/// passed unchanged with every TurnOn, TurnOff or Toggle call.
/// </summary>
bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_8 = (bool) true;
bool logic_uScriptAct_ToggleGameObject_Out_8 = true;

uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_9 = new uScriptAct_Delay( );
/// <summary>
/// A 0.1 second wait between turning Script on and force-starting the battle.
/// </summary>
float logic_uScriptAct_Delay_Duration_9 = (float) 0.1;
bool logic_uScriptAct_Delay_Immediate_9 = true;
bool logic_uScriptAct_Delay_AfterDelay_9 = true;
bool logic_uScriptAct_Delay_DrivenDelay_9 = false;

uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_11 = new uScriptAct_PlaySpeech( );
/// <summary>
/// First of three chained speeches. It is started with inPlayFrom left at its default, and the
/// chain moves on only when this node raises FinishedPlaying.
/// </summary>
System.String logic_uScriptAct_PlaySpeech_inSpeechID_11 = "AWA02_007.W";
UnityEngine.GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_11 = default(UnityEngine.GameObject);
float logic_uScriptAct_PlaySpeech_SpeechDuration_11 = (float) 0;
bool logic_uScriptAct_PlaySpeech_Out_11 = true;

uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_12 = new uScriptAct_Delay( );
/// <summary>
/// Replaced with Speech_Delay in Relay_In_12 and again on each polling frame.
/// </summary>
float logic_uScriptAct_Delay_Duration_12 = 0.0f;
bool logic_uScriptAct_Delay_Immediate_12 = true;
bool logic_uScriptAct_Delay_AfterDelay_12 = true;
bool logic_uScriptAct_Delay_DrivenDelay_12 = false;

uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_14 = new uScriptAct_PlaySpeech( );
/// <summary>
/// Second speech, started after the Speech_Delay wait. When it finishes, the third speech starts.
/// </summary>
System.String logic_uScriptAct_PlaySpeech_inSpeechID_14 = "AWA02_004";
UnityEngine.GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_14 = default(UnityEngine.GameObject);
float logic_uScriptAct_PlaySpeech_SpeechDuration_14 = (float) 0;
bool logic_uScriptAct_PlaySpeech_Out_14 = true;

uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15 = new uScriptAct_PlaySpeech( );
/// <summary>
/// Third and last speech. Its FinishedPlaying relay is empty, so the speech chain ends here.
/// </summary>
System.String logic_uScriptAct_PlaySpeech_inSpeechID_15 = "AWA02_008.W";
UnityEngine.GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_15 = default(UnityEngine.GameObject);
float logic_uScriptAct_PlaySpeech_SpeechDuration_15 = (float) 0;
bool logic_uScriptAct_PlaySpeech_Out_15 = true;

uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_16 = new uScriptAct_UpdateObjective( );
bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_16 = (bool) false;
/// <summary>
/// Objective ID and target state passed on every call of node 16, which marks AW02_P_Obj4 as
/// Finished with inActivateFirstHelper false.
/// </summary>
ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_16 = ObjectiveDefs.ObjectivesAll.AW02_P_Obj4;
ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_16 = ObjectiveManager.ObjectiveState.Finished;
bool logic_uScriptAct_UpdateObjective_Out_16 = true;

uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_17 = new uScriptAct_GetPositionAndRotation( );
UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_17 = default(UnityEngine.GameObject);
/// <summary>
/// GetLocal stays false. Of the six outputs, only Position is copied on, into local_21.
/// </summary>
bool logic_uScriptAct_GetPositionAndRotation_GetLocal_17 = (bool) false;
UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_17 = default(UnityEngine.Vector3);
UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_17 = default(UnityEngine.Quaternion);
UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_17 = default(UnityEngine.Vector3);
UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_17 = default(UnityEngine.Vector3);
UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_17 = default(UnityEngine.Vector3);
UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_17 = default(UnityEngine.Vector3);
bool logic_uScriptAct_GetPositionAndRotation_Out_17 = true;

uScriptAct_SetGameObjectPosition logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_19 = new uScriptAct_SetGameObjectPosition( );
UnityEngine.GameObject[] logic_uScriptAct_SetGameObjectPosition_Target_19 = new UnityEngine.GameObject[] {};
UnityEngine.Vector3 logic_uScriptAct_SetGameObjectPosition_Position_19 = default(UnityEngine.Vector3);
/// <summary>
/// AsOffset stays false on every call of node 19.
/// </summary>
bool logic_uScriptAct_SetGameObjectPosition_AsOffset_19 = (bool) false;
bool logic_uScriptAct_SetGameObjectPosition_Out_19 = true;

uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_22 = new uScriptAct_Delay( );
/// <summary>
/// A 3 second wait between activating the cutscene and moving the player.
/// </summary>
float logic_uScriptAct_Delay_Duration_22 = (float) 3;
bool logic_uScriptAct_Delay_Immediate_22 = true;
bool logic_uScriptAct_Delay_AfterDelay_22 = true;
bool logic_uScriptAct_Delay_DrivenDelay_22 = false;

uScriptAct_SendBehaviorEventToTarget logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23 = new uScriptAct_SendBehaviorEventToTarget( );
UnityEngine.GameObject[] logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = new UnityEngine.GameObject[] {};
/// <summary>
/// inToChildren is true, so the event is sent with the children flag set for Door_Cam_Start.
/// </summary>
bool logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 = (bool) true;
bool logic_uScriptAct_SendBehaviorEventToTarget_Out_23 = true;

uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_24 = new uScriptAct_Delay( );
/// <summary>
/// A 0.1 second wait between moving the player and sending the disable event to Door_Cam_Start.
/// </summary>
float logic_uScriptAct_Delay_Duration_24 = (float) 0.1;
bool logic_uScriptAct_Delay_Immediate_24 = true;
bool logic_uScriptAct_Delay_AfterDelay_24 = true;
bool logic_uScriptAct_Delay_DrivenDelay_24 = false;

uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26 = new uScriptAct_ToggleGameObject( );
UnityEngine.GameObject[] logic_uScriptAct_ToggleGameObject_Target_26 = new UnityEngine.GameObject[] {};
bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_26 = (bool) true;
bool logic_uScriptAct_ToggleGameObject_Out_26 = true;

uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28 = new uScriptAct_ToggleGameObject( );
UnityEngine.GameObject[] logic_uScriptAct_ToggleGameObject_Target_28 = new UnityEngine.GameObject[] {};
bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_28 = (bool) false;
bool logic_uScriptAct_ToggleGameObject_Out_28 = true;

uScriptAct_CutsceneComplex logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30 = new uScriptAct_CutsceneComplex( );
UnityEngine.GameObject logic_uScriptAct_CutsceneComplex_Animation_30 = default(UnityEngine.GameObject);
System.String logic_uScriptAct_CutsceneComplex_ClipName_30 = "";
System.String logic_uScriptAct_CutsceneComplex_CameraReference_30 = "";
/// <summary>
/// The cutscene node's Animation, ClipName and CameraReference inputs are refilled from the public
/// fields on each call. HandleFadeOutInAnimation stays false.
/// </summary>
bool logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_30 = (bool) false;
bool logic_uScriptAct_CutsceneComplex_Out_30 = true;

uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32 = new uScriptAct_ToggleGameObject( );
UnityEngine.GameObject[] logic_uScriptAct_ToggleGameObject_Target_32 = new UnityEngine.GameObject[] {};
bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_32 = (bool) false;
bool logic_uScriptAct_ToggleGameObject_Out_32 = true;

uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34 = new uScriptAct_ToggleGameObject( );
UnityEngine.GameObject[] logic_uScriptAct_ToggleGameObject_Target_34 = new UnityEngine.GameObject[] {};
bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_34 = (bool) false;
bool logic_uScriptAct_ToggleGameObject_Out_34 = true;



    /// <summary>
    /// Copied onto Trigger_Start's uScript_BehaviorCustom component as TimesToTrigger whenever the
    /// hooks are (re)attached.
    /// </summary>
    int event_UnityEngine_GameObject_TimesToTrigger_2 = (int) 0;
    /// <summary>
    /// Each entry handler overwrites this with the GameObject carried in the event args before it
    /// relays.
    /// </summary>
    UnityEngine.GameObject event_UnityEngine_GameObject_GameObject_2 = default(UnityEngine.GameObject);

    #endregion
    
    public Script_AW02_07 ()
    {}

    /// <summary>
    /// Re-checks every public GameObject against its shadow. For Trigger_Start, it moves the eight
    /// event subscriptions from the old component to the new one. Start calls it. If Start runs
    /// after OnEnable has already registered and Trigger_Start has not changed, the condition is
    /// false and no duplicate handlers are added.
    /// </summary>
    private void
    SyncUnityHooks ()
    {
        this.SyncEventListeners();

        // This runs when the field has been reassigned since the last sync or when the script is
        // not currently registered. The second case matters after OnDisable has removed the
        // handlers.
        if ( this.Trigger_Start_previous != this.Trigger_Start || !m_RegisteredForEvents )
        {
            // Detaches from the old object first, so that events from a replaced trigger no longer
            // reach this script. On the first sync the shadow is null and this is skipped.
            if ( null != this.Trigger_Start_previous )
            {
                uScript_BehaviorCustom cust_previous = this.Trigger_Start_previous.GetComponent<uScript_BehaviorCustom>();
                if ( null != cust_previous )
                {
                    cust_previous.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOn_2 );
                    cust_previous.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOff_2 );
                    cust_previous.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageToggle_2 );
                    cust_previous.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOneShot_2 );
                    cust_previous.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerEnter_2 );
                    cust_previous.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerLeave_2 );
                    cust_previous.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnEnable_2 );
                    cust_previous.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnDisable_2 );
                }
            }


            // The shadow is updated before the new hooks are added, so the next sync sees no
            // change unless the field is reassigned again.
            this.Trigger_Start_previous = this.Trigger_Start;
            if ( null != this.Trigger_Start )
            {
                uScript_BehaviorCustom cust = this.Trigger_Start.GetComponent<uScript_BehaviorCustom>();
                if ( null == cust )
                {
                    // Adds the behavior component when the trigger object lacks one, so a trigger
                    // set up without it still raises events to this script.
                    cust  =  this.Trigger_Start.AddComponent<uScript_BehaviorCustom>();
                }
                if ( null != cust )
                {
                    cust.TimesToTrigger = this.event_UnityEngine_GameObject_TimesToTrigger_2;
                }
                // A second lookup of the same component type. It finds the component found or
                // added just above, and the handlers are attached there.
                uScript_BehaviorCustom cust_current = this.Trigger_Start.GetComponent<uScript_BehaviorCustom>();
                if ( null == cust_current )
                {
                    cust_current  =  this.Trigger_Start.AddComponent<uScript_BehaviorCustom>();
                }
                if ( null != cust_current )
                {
                    cust_current.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOn_2 );
                    cust_current.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOff_2 );
                    cust_current.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageToggle_2 );
                    cust_current.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOneShot_2 );
                    cust_current.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerEnter_2 );
                    cust_current.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerLeave_2 );
                    cust_current.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnEnable_2 );
                    cust_current.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnDisable_2 );
                }
            }
        }
        // The remaining fields have no listeners. Their shadows are only brought up to date.
        if ( this.Script_previous != this.Script || !m_RegisteredForEvents )
        {
            this.Script_previous = this.Script;
        }
        if ( this.Player_Position_Object_previous != this.Player_Position_Object || !m_RegisteredForEvents )
        {
            this.Player_Position_Object_previous = this.Player_Position_Object;
        }
        if ( this.Player_previous != this.Player || !m_RegisteredForEvents )
        {
            this.Player_previous = this.Player;
        }
        if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
        {
            this.Door_Cam_Start_previous = this.Door_Cam_Start;
        }
        if ( this.SloMo_Script_previous != this.SloMo_Script || !m_RegisteredForEvents )
        {
            this.SloMo_Script_previous = this.SloMo_Script;
        }
        if ( this.AchievementGuard_previous != this.AchievementGuard || !m_RegisteredForEvents )
        {
            this.AchievementGuard_previous = this.AchievementGuard;
        }
        if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
        {
            this.RazorGameObject_previous = this.RazorGameObject;
        }
        if ( this.SpawnRazor_previous != this.SpawnRazor || !m_RegisteredForEvents )
        {
            this.SpawnRazor_previous = this.SpawnRazor;
        }
        if ( this.Animation_previous != this.Animation || !m_RegisteredForEvents )
        {
            this.Animation_previous = this.Animation;
        }
    }

    /// <summary>
    /// Has the same body as SyncUnityHooks and is called from OnEnable. Re-enabling after OnDisable
    /// finds the flag false, so the Trigger_Start handlers are attached again even though the field
    /// is unchanged.
    /// </summary>
    private void
    RegisterForUnityHooks ()
    {
        this.SyncEventListeners();


        if ( this.Trigger_Start_previous != this.Trigger_Start || !m_RegisteredForEvents )
        {
            if ( null != this.Trigger_Start_previous )
            {
                uScript_BehaviorCustom cust_previous = this.Trigger_Start_previous.GetComponent<uScript_BehaviorCustom>();
                if ( null != cust_previous )
                {
                    cust_previous.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOn_2 );
                    cust_previous.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOff_2 );
                    cust_previous.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageToggle_2 );
                    cust_previous.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOneShot_2 );
                    cust_previous.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerEnter_2 );
                    cust_previous.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerLeave_2 );
                    cust_previous.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnEnable_2 );
                    cust_previous.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnDisable_2 );
                }
            }


            this.Trigger_Start_previous = this.Trigger_Start;
            if ( null != this.Trigger_Start )
            {
                uScript_BehaviorCustom cust = this.Trigger_Start.GetComponent<uScript_BehaviorCustom>();
                if ( null == cust )
                {
                    cust  =  this.Trigger_Start.AddComponent<uScript_BehaviorCustom>();
                }
                if ( null != cust )
                {
                    cust.TimesToTrigger = this.event_UnityEngine_GameObject_TimesToTrigger_2;
                }
                uScript_BehaviorCustom cust_current = this.Trigger_Start.GetComponent<uScript_BehaviorCustom>();
                if ( null == cust_current )
                {
                    cust_current  =  this.Trigger_Start.AddComponent<uScript_BehaviorCustom>();
                }
                if ( null != cust_current )
                {
                    cust_current.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOn_2 );
                    cust_current.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOff_2 );
                    cust_current.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageToggle_2 );
                    cust_current.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOneShot_2 );
                    cust_current.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerEnter_2 );
                    cust_current.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerLeave_2 );
                    cust_current.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnEnable_2 );
                    cust_current.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnDisable_2 );
                }
            }
        }
        if ( this.Script_previous != this.Script || !m_RegisteredForEvents )
        {
            this.Script_previous = this.Script;
        }
        if ( this.Player_Position_Object_previous != this.Player_Position_Object || !m_RegisteredForEvents )
        {
            this.Player_Position_Object_previous = this.Player_Position_Object;
        }
        if ( this.Player_previous != this.Player || !m_RegisteredForEvents )
        {
            this.Player_previous = this.Player;
        }
        if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
        {
            this.Door_Cam_Start_previous = this.Door_Cam_Start;
        }
        if ( this.SloMo_Script_previous != this.SloMo_Script || !m_RegisteredForEvents )
        {
            this.SloMo_Script_previous = this.SloMo_Script;
        }
        if ( this.AchievementGuard_previous != this.AchievementGuard || !m_RegisteredForEvents )
        {
            this.AchievementGuard_previous = this.AchievementGuard;
        }
        if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
        {
            this.RazorGameObject_previous = this.RazorGameObject;
        }
        if ( this.SpawnRazor_previous != this.SpawnRazor || !m_RegisteredForEvents )
        {
            this.SpawnRazor_previous = this.SpawnRazor;
        }
        if ( this.Animation_previous != this.Animation || !m_RegisteredForEvents )
        {
            this.Animation_previous = this.Animation;
        }
    }

    private void
    SyncEventListeners ()
    {}


    /// <summary>
    /// Removes the eight handlers from the component on the current Trigger_Start, not from the
    /// shadow. It does nothing if Trigger_Start or its component is null, and unlike the sync
    /// methods it never adds a component.
    /// </summary>
    private void
    UnregisterEventListeners ()
    {
        if(null != this.Trigger_Start){
            uScript_BehaviorCustom cust_cur = this.Trigger_Start.GetComponent<uScript_BehaviorCustom>();
            if ( null != cust_cur )
            {
                cust_cur.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOn_2 );
                cust_cur.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOff_2 );
                cust_cur.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageToggle_2 );
                cust_cur.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnMessageOneShot_2 );
                cust_cur.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerEnter_2 );
                cust_cur.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnTriggerLeave_2 );
                cust_cur.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnEnable_2 );
                cust_cur.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler( this.Instance_OnDisable_2 );
            }
        }
    }

    /// <summary>
    /// Stores the parent object and forwards it to every node instance. The nodes receive it here,
    /// not in their constructors.
    /// </summary>
    public override void SetParent(GameObject g) 
    {
        parentGameObject = g;

logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_1.SetParent(g);
logic_uScriptCon_CompareBool_uScriptCon_CompareBool_4.SetParent(g);
logic_uScriptAct_SetBool_uScriptAct_SetBool_5.SetParent(g);
logic_uScriptAct_Delay_uScriptAct_Delay_6.SetParent(g);
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.SetParent(g);
logic_uScriptAct_Delay_uScriptAct_Delay_9.SetParent(g);
logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_11.SetParent(g);
logic_uScriptAct_Delay_uScriptAct_Delay_12.SetParent(g);
logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_14.SetParent(g);
logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.SetParent(g);
logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_16.SetParent(g);
logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_17.SetParent(g);
logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_19.SetParent(g);
logic_uScriptAct_Delay_uScriptAct_Delay_22.SetParent(g);
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SetParent(g);
logic_uScriptAct_Delay_uScriptAct_Delay_24.SetParent(g);
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.SetParent(g);
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.SetParent(g);
logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.SetParent(g);
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.SetParent(g);
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.SetParent(g);
}
	
	/// <summary>
	/// Subscribes to the completion events of the toggle, speech and cutscene nodes. The speech and
	/// cutscene events carry the sequence forward across frames. The toggle events lead to empty
	/// relays. OnDestroy removes exactly this set.
	/// </summary>
	public void Awake ()
	{
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_8);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_8);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_8);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_11.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_11);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_14.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_14);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_15);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_28);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_28);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_28);
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.FinishedPlaying += new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_30);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_34);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_34);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_34);
	}
	
	/// <summary>
	/// Syncs the hooks and then marks the script as registered. If OnEnable has already registered,
	/// this adds nothing, because the flag is set and the shadow matches Trigger_Start.
	/// </summary>
	public void Start ()
	{
		SyncUnityHooks();
		m_RegisteredForEvents = true;
	}
	
	/// <summary>
	/// Attaches the Trigger_Start hooks and then marks the script registered. Setting the flag
	/// after the call keeps the "not registered" branch forced during this first pass.
	/// </summary>
	public void OnEnable ()
	{
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
	}
	
	/// <summary>
	/// Detaches the Trigger_Start handlers and clears the flag, so the next OnEnable re-attaches
	/// them. Pending delays keep their DrivenDelay flags and resume polling once Update runs again.
	/// </summary>
	public void OnDisable ()
	{
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}
	
	/// <summary>
	/// Polls each delay whose flag is set, once per call. Downstream steps of delays 9, 12, 22 and
	/// 24 can therefore only fire from here after their first check inside the starting relay.
	/// </summary>
	public void Update ()
	{
		SyncEventListeners();
		if ( logic_uScriptAct_Delay_DrivenDelay_6 )
		{
			Relay_DrivenDelay_6();
		}

		if ( logic_uScriptAct_Delay_DrivenDelay_9 )
		{
			Relay_DrivenDelay_9();
		}

		if ( logic_uScriptAct_Delay_DrivenDelay_12 )
		{
			Relay_DrivenDelay_12();
		}

		if ( logic_uScriptAct_Delay_DrivenDelay_22 )
		{
			Relay_DrivenDelay_22();
		}

		if ( logic_uScriptAct_Delay_DrivenDelay_24 )
		{
			Relay_DrivenDelay_24();
		}

	}

	/// <summary>
	/// Unsubscribes the same node events that Awake subscribed. It leaves Trigger_Start's handlers
	/// to OnDisable.
	/// </summary>
	public void OnDestroy ()
	{
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_8);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_8);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_8);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_11.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_11);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_14.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_14);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_15);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_26);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_28);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_28);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_28);
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.FinishedPlaying -= new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_30);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_32);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_34);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_34);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_34);
	}

    /// <summary>
    /// Each of the eight entry handlers records the event's GameObject and calls its relay. Only
    /// the OnMessageOn and OnMessageToggle relays lead anywhere. The others are empty.
    /// </summary>
    void Instance_OnMessageOn_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnMessageOn_2();
    }
    void Instance_OnMessageOff_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnMessageOff_2();
    }
    void Instance_OnMessageToggle_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnMessageToggle_2();
    }
    void Instance_OnMessageOneShot_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnMessageOneShot_2();
    }
    void Instance_OnTriggerEnter_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnTriggerEnter_2();
    }
    void Instance_OnTriggerLeave_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnTriggerLeave_2();
    }
    void Instance_OnEnable_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnEnable_2();
    }
    void Instance_OnDisable_2(object o, uScript_BehaviorCustom.BehaviorEventArgs e)
    {
         event_UnityEngine_GameObject_GameObject_2 = e.GameObject;
        Relay_OnDisable_2();
    }

    /// <summary>
    /// The toggle node completion handlers below all relay to empty methods. The follow-up steps
    /// for toggles are chosen from the Out flag in the calling relay instead.
    /// </summary>
    void uScriptAct_ToggleGameObject_OnOut_8(object o, System.EventArgs e)
    {
        Relay_OnOut_8();
    }
    void uScriptAct_ToggleGameObject_OffOut_8(object o, System.EventArgs e)
    {
        Relay_OffOut_8();
    }
    void uScriptAct_ToggleGameObject_ToggleOut_8(object o, System.EventArgs e)
    {
        Relay_ToggleOut_8();
    }
    /// <summary>
    /// Continues the speech chain when speech 11 finishes, by starting the Speech_Delay wait.
    /// </summary>
    void uScriptAct_PlaySpeech_FinishedPlaying_11(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_11();
    }
    /// <summary>
    /// Starts the third speech once the second has finished playing.
    /// </summary>
    void uScriptAct_PlaySpeech_FinishedPlaying_14(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_14();
    }
    void uScriptAct_PlaySpeech_FinishedPlaying_15(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_15();
    }
    void uScriptAct_ToggleGameObject_OnOut_26(object o, System.EventArgs e)
    {
        Relay_OnOut_26();
    }
    void uScriptAct_ToggleGameObject_OffOut_26(object o, System.EventArgs e)
    {
        Relay_OffOut_26();
    }
    void uScriptAct_ToggleGameObject_ToggleOut_26(object o, System.EventArgs e)
    {
        Relay_ToggleOut_26();
    }
    void uScriptAct_ToggleGameObject_OnOut_28(object o, System.EventArgs e)
    {
        Relay_OnOut_28();
    }
    void uScriptAct_ToggleGameObject_OffOut_28(object o, System.EventArgs e)
    {
        Relay_OffOut_28();
    }
    void uScriptAct_ToggleGameObject_ToggleOut_28(object o, System.EventArgs e)
    {
        Relay_ToggleOut_28();
    }
    /// <summary>
    /// Raised by the cutscene node when playback finishes. This starts the battle branch by turning
    /// the razor off.
    /// </summary>
    void uScriptAct_CutsceneComplex_FinishedPlaying_30(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_30();
    }
    void uScriptAct_ToggleGameObject_OnOut_32(object o, System.EventArgs e)
    {
        Relay_OnOut_32();
    }
    void uScriptAct_ToggleGameObject_OffOut_32(object o, System.EventArgs e)
    {
        Relay_OffOut_32();
    }
    void uScriptAct_ToggleGameObject_ToggleOut_32(object o, System.EventArgs e)
    {
        Relay_ToggleOut_32();
    }
    void uScriptAct_ToggleGameObject_OnOut_34(object o, System.EventArgs e)
    {
        Relay_OnOut_34();
    }
    void uScriptAct_ToggleGameObject_OffOut_34(object o, System.EventArgs e)
    {
        Relay_OffOut_34();
    }
    void uScriptAct_ToggleGameObject_ToggleOut_34(object o, System.EventArgs e)
    {
        Relay_ToggleOut_34();
    }


    /// <summary>
    /// Final step of the battle branch, reached 0.1 seconds after Script is turned on.
    /// </summary>
    private void Relay_ForceStart_1()
    {
            logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_1.ForceStart();
    }

    /// <summary>
    /// A message-on event from Trigger_Start enters the guard check. A toggle event does the same
    /// below.
    /// </summary>
    private void Relay_OnMessageOn_2()
    {
        Relay_In_4();
    }

    /// <summary>
    /// Message-off, one-shot, trigger enter and leave, and enable and disable events from
    /// Trigger_Start have no downstream steps.
    /// </summary>
    private void Relay_OnMessageOff_2()
    {
    }

    private void Relay_OnMessageToggle_2()
    {
        Relay_In_4();
    }

    private void Relay_OnMessageOneShot_2()
    {
    }

    private void Relay_OnTriggerEnter_2()
    {
    }

    private void Relay_OnTriggerLeave_2()
    {
    }

    private void Relay_OnEnable_2()
    {
    }

    private void Relay_OnDisable_2()
    {
    }

    /// <summary>
    /// Compares the guard flag. While the flag is false, the sequence starts. After the first run
    /// it is true and every later event stops here.
    /// </summary>
    private void Relay_In_4()
    {
logic_uScriptCon_CompareBool_Bool_4 = local_camera_started_System_Boolean;
logic_uScriptCon_CompareBool_uScriptCon_CompareBool_4.In(logic_uScriptCon_CompareBool_Bool_4);
//if false send to true
bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_4.False;
// Only the compare node's False output is wired. Its True output, reached on repeat events, leads
// nowhere.
if (test_0 == true)
{
    Relay_True_5();
}
    }

    /// <summary>
    /// Sets the guard to true and then fires four outputs in this order: first speech, SloMo_Script
    /// off, AchievementGuard on, and the objective update. The objective update in turn turns the
    /// razor on and activates the cutscene, all within this one call.
    /// </summary>
    private void Relay_True_5()
    {
logic_uScriptAct_SetBool_uScriptAct_SetBool_5.True( out logic_uScriptAct_SetBool_Target_5 );
// The flag is set before any downstream step runs. Even if a later step raises another
// Trigger_Start event synchronously, it finds the guard already true.
local_camera_started_System_Boolean = logic_uScriptAct_SetBool_Target_5;
//On Out send to PlaySpeech(uScriptAct_PlaySpeech)
bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_5.Out;
if (test_0 == true)
{
    Relay_In_11();
//On Out send to TurnOff(uScriptAct_ToggleGameObject)
    Relay_TurnOff_26();
//On Out send to TurnOn(uScriptAct_ToggleGameObject)
    Relay_TurnOn_28();
//On Out send to UpdateObjective(uScriptAct_UpdateObjective)
    Relay_In_16();
}
    }

    /// <summary>
    /// Writes false into the guard but runs the same four outputs as Relay_True_5.
    /// </summary>
    private void Relay_False_5()
    {
logic_uScriptAct_SetBool_uScriptAct_SetBool_5.False( out logic_uScriptAct_SetBool_Target_5 );
local_camera_started_System_Boolean = logic_uScriptAct_SetBool_Target_5;
//On Out send to PlaySpeech(uScriptAct_PlaySpeech)
bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_5.Out;
if (test_0 == true)
{
    Relay_In_11();
//On Out send to TurnOff(uScriptAct_ToggleGameObject)
    Relay_TurnOff_26();
//On Out send to TurnOn(uScriptAct_ToggleGameObject)
    Relay_TurnOn_28();
//On Out send to UpdateObjective(uScriptAct_UpdateObjective)
    Relay_In_16();
}
    }

    /// <summary>
    /// Starts delay 6 with the current Pause_Duration and enables polling for it in Update.
    /// </summary>
    private void Relay_In_6()
    {
logic_uScriptAct_Delay_Duration_6 = Pause_Duration;
logic_uScriptAct_Delay_uScriptAct_Delay_6.In( logic_uScriptAct_Delay_Duration_6 );
logic_uScriptAct_Delay_DrivenDelay_6 = true;
    }

    /// <summary>
    /// Polled from Update while delay 6 is pending. It refreshes the duration from Pause_Duration
    /// and stores the node's DrivenDelay() result as the new polling flag.
    /// </summary>
    private void Relay_DrivenDelay_6()
    {
logic_uScriptAct_Delay_Duration_6 = Pause_Duration;
logic_uScriptAct_Delay_DrivenDelay_6 = logic_uScriptAct_Delay_uScriptAct_Delay_6.DrivenDelay();
if ( logic_uScriptAct_Delay_DrivenDelay_6 )
{
}
    }

    private void Relay_OnOut_8()
    {
    }

    private void Relay_OffOut_8()
    {
    }

    private void Relay_ToggleOut_8()
    {
    }

    /// <summary>
    /// Turns Script on. The public field is read at call time into a one-element array. If the node
    /// reports Out, the 0.1 second wait before the battle starts.
    /// </summary>
    private void Relay_TurnOn_8()
    {
List<UnityEngine.GameObject> list_8 = new List<UnityEngine.GameObject>();
// Refreshes the shadow so that it matches the field read on the next line. This is the same
// pattern used in every relay that reads a public GameObject.
if ( this.Script_previous != this.Script || !m_RegisteredForEvents )
{
    this.Script_previous = this.Script;
}
list_8.Add(Script);
	logic_uScriptAct_ToggleGameObject_Target_8 = list_8.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.TurnOn( logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8 );
    bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.Out;
    if ( test_0 == true )
    {
        Relay_In_9();
    }
    }

    /// <summary>
    /// Same as Relay_TurnOn_8 but turns Script off. The Out flag leads to the same battle delay.
    /// </summary>
    private void Relay_TurnOff_8()
    {
List<UnityEngine.GameObject> list_8 = new List<UnityEngine.GameObject>();
if ( this.Script_previous != this.Script || !m_RegisteredForEvents )
{
    this.Script_previous = this.Script;
}
list_8.Add(Script);
	logic_uScriptAct_ToggleGameObject_Target_8 = list_8.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.TurnOff( logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8 );
    bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.Out;
    if ( test_0 == true )
    {
        Relay_In_9();
    }
    }

    /// <summary>
    /// Toggles Script and then follows the same Out path to delay 9.
    /// </summary>
    private void Relay_Toggle_8()
    {
List<UnityEngine.GameObject> list_8 = new List<UnityEngine.GameObject>();
if ( this.Script_previous != this.Script || !m_RegisteredForEvents )
{
    this.Script_previous = this.Script;
}
list_8.Add(Script);
	logic_uScriptAct_ToggleGameObject_Target_8 = list_8.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.Toggle( logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8 );
    bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.Out;
    if ( test_0 == true )
    {
        Relay_In_9();
    }
    }

    /// <summary>
    /// Starts the 0.1 second delay and enables polling. If the node already reports AfterDelay
    /// right after In, the battle is force-started in this call. Otherwise Update does it later.
    /// </summary>
    private void Relay_In_9()
    {
		logic_uScriptAct_Delay_uScriptAct_Delay_9.In( logic_uScriptAct_Delay_Duration_9 );
		logic_uScriptAct_Delay_DrivenDelay_9 = true;
//On After Delay send to ForceStart(uScriptAct_ForceStartBattle)
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay;
if(test_0 == true)
{
            Relay_ForceStart_1();
}
    }

    /// <summary>
    /// Per-frame check for delay 9. The battle starts on a frame where DrivenDelay() returns true
    /// and AfterDelay is also set.
    /// </summary>
    private void Relay_DrivenDelay_9()
    {
logic_uScriptAct_Delay_DrivenDelay_9 = logic_uScriptAct_Delay_uScriptAct_Delay_9.DrivenDelay();
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay;
if ( logic_uScriptAct_Delay_DrivenDelay_9 && test_0 )
{
//On After Delay send to ForceStart(uScriptAct_ForceStartBattle)
            Relay_ForceStart_1();
}
    }

    /// <summary>
    /// First speech done. This starts the Speech_Delay wait before the second speech.
    /// </summary>
    private void Relay_FinishedPlaying_11()
    {
        Relay_In_12();
    }

    /// <summary>
    /// Starts the first speech. The next speech is not triggered from here but from the
    /// FinishedPlaying event subscribed in Awake. The SpeechDuration out value is stored but not
    /// used for timing.
    /// </summary>
    private void Relay_In_11()
    {
		logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_11.In( logic_uScriptAct_PlaySpeech_inSpeechID_11, logic_uScriptAct_PlaySpeech_inPlayFrom_11, out logic_uScriptAct_PlaySpeech_SpeechDuration_11 );
    }

    /// <summary>
    /// Copies Speech_Delay into the delay, starts it and enables polling. With Speech_Delay at 3,
    /// the second speech starts about 3 seconds after the first one ends, or in this call if
    /// AfterDelay is already set.
    /// </summary>
    private void Relay_In_12()
    {
logic_uScriptAct_Delay_Duration_12 = Speech_Delay;
		logic_uScriptAct_Delay_uScriptAct_Delay_12.In( logic_uScriptAct_Delay_Duration_12 );
		logic_uScriptAct_Delay_DrivenDelay_12 = true;
//On After Delay send to PlaySpeech(uScriptAct_PlaySpeech)
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay;
if(test_0 == true)
{
            Relay_In_14();
}
    }

    /// <summary>
    /// Per-frame check for delay 12. It re-reads Speech_Delay into the stored duration and starts
    /// the second speech on a frame where both DrivenDelay() and AfterDelay are true.
    /// </summary>
    private void Relay_DrivenDelay_12()
    {
logic_uScriptAct_Delay_Duration_12 = Speech_Delay;
logic_uScriptAct_Delay_DrivenDelay_12 = logic_uScriptAct_Delay_uScriptAct_Delay_12.DrivenDelay();
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay;
if ( logic_uScriptAct_Delay_DrivenDelay_12 && test_0 )
{
//On After Delay send to PlaySpeech(uScriptAct_PlaySpeech)
            Relay_In_14();
}
    }

    /// <summary>
    /// Second speech done. This starts the third speech straight away, with no delay.
    /// </summary>
    private void Relay_FinishedPlaying_14()
    {
        Relay_In_15();
    }

    /// <summary>
    /// Starts the second speech. Its FinishedPlaying event drives the next step.
    /// </summary>
    private void Relay_In_14()
    {
		logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_14.In( logic_uScriptAct_PlaySpeech_inSpeechID_14, logic_uScriptAct_PlaySpeech_inPlayFrom_14, out logic_uScriptAct_PlaySpeech_SpeechDuration_14 );
    }

    /// <summary>
    /// The third speech finishing ends the speech chain.
    /// </summary>
    private void Relay_FinishedPlaying_15()
    {
    }

    /// <summary>
    /// Starts the third speech, which is the last one.
    /// </summary>
    private void Relay_In_15()
    {
		logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.In( logic_uScriptAct_PlaySpeech_inSpeechID_15, logic_uScriptAct_PlaySpeech_inPlayFrom_15, out logic_uScriptAct_PlaySpeech_SpeechDuration_15 );
    }

    /// <summary>
    /// Marks the objective finished. On Out, it turns RazorGameObject on and then activates the
    /// cutscene, in that order, so the razor is already active when the cutscene starts.
    /// </summary>
    private void Relay_In_16()
    {
logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_16.In( logic_uScriptAct_UpdateObjective_inObjectiveID_16, logic_uScriptAct_UpdateObjective_inState_16, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_16 );
//On Out send to TurnOn(uScriptAct_ToggleGameObject)
        bool test_0 = logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_16.Out;
        if ( test_0 == true )
        {
            Relay_TurnOn_34();
//On Out send to Activate(uScriptAct_CutsceneComplex)
            Relay_Activate_30();
        }
    }

    /// <summary>
    /// Reads the current transform of Player_Position_Object. This step is reached 3 seconds after
    /// the cutscene was activated.
    /// </summary>
    private void Relay_In_17()
    {
		if ( this.Player_Position_Object_previous != this.Player_Position_Object || !m_RegisteredForEvents )
		{
			this.Player_Position_Object_previous = this.Player_Position_Object;
		}
logic_uScriptAct_GetPositionAndRotation_Target_17 = Player_Position_Object;
logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_17.In( logic_uScriptAct_GetPositionAndRotation_Target_17, logic_uScriptAct_GetPositionAndRotation_GetLocal_17, out logic_uScriptAct_GetPositionAndRotation_Position_17, out logic_uScriptAct_GetPositionAndRotation_Rotation_17, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_17, out logic_uScriptAct_GetPositionAndRotation_Forward_17, out logic_uScriptAct_GetPositionAndRotation_Up_17, out logic_uScriptAct_GetPositionAndRotation_Right_17 );
// Only the position is carried forward. Rotation and the direction vectors are discarded, so the
// player is moved but not turned.
local_21_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_17;
//On Out send to In(SetGameObjectPosition [uScriptAct_SetGameObjectPosition])
            bool test_0 = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_17.Out;
        // On Out, it places the player at the stored position.
        if ( test_0 == true )
        {
            Relay_In_19();
        }
    }

    /// <summary>
    /// Moves Player to the position stored by Relay_In_17. If the move reports Out, the 0.1 second
    /// wait before the Door_Cam_Start event starts.
    /// </summary>
    private void Relay_In_19()
    {
List<UnityEngine.GameObject> list_19 = new List<UnityEngine.GameObject>();
if ( this.Player_previous != this.Player || !m_RegisteredForEvents )
{
    this.Player_previous = this.Player;
}
list_19.Add(Player);
        logic_uScriptAct_SetGameObjectPosition_Target_19 = list_19.ToArray();
logic_uScriptAct_SetGameObjectPosition_Position_19 = local_21_UnityEngine_Vector3;
        logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_19.In( logic_uScriptAct_SetGameObjectPosition_Target_19, logic_uScriptAct_SetGameObjectPosition_Position_19, logic_uScriptAct_SetGameObjectPosition_AsOffset_19 );
//On Out send to In(Delay [uScriptAct_Delay])
        bool test_0 = logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_19.Out;
        if ( test_0 == true )
        {
            Relay_In_24();
        }
    }

    /// <summary>
    /// Starts the 3 second wait after cutscene activation and enables polling. When the wait ends,
    /// the player is repositioned. Taken together with delay 24, Door_Cam_Start gets its event
    /// about 3.1 seconds after activation, subject to per-frame polling.
    /// </summary>
    private void Relay_In_22()
    {
		logic_uScriptAct_Delay_uScriptAct_Delay_22.In( logic_uScriptAct_Delay_Duration_22 );
		logic_uScriptAct_Delay_DrivenDelay_22 = true;
//On After Delay send to GetPositionAndRotation(uScriptAct_GetPositionAndRotation)
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_22.AfterDelay;
if(test_0 == true)
{
            Relay_In_17();
}
    }

    /// <summary>
    /// Per-frame check for delay 22. It repositions the player on a frame where DrivenDelay() and
    /// AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_22()
    {
logic_uScriptAct_Delay_DrivenDelay_22 = logic_uScriptAct_Delay_uScriptAct_Delay_22.DrivenDelay();
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_22.AfterDelay;
if ( logic_uScriptAct_Delay_DrivenDelay_22 && test_0 )
{
//On After Delay send to GetPositionAndRotation(uScriptAct_GetPositionAndRotation)
            Relay_In_17();
}
    }

    /// <summary>
    /// The eight SendMessage relays for node 23 share one shape: they read Door_Cam_Start at call
    /// time into a one-element array and send one kind of behavior event with inToChildren true.
    /// None of them continues the chain afterwards.
    /// </summary>
    private void Relay_SendMessageOnEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageOnEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageOffEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageOffEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageToggleEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageToggleEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageOneShotEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageOneShotEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageTriggerEnterEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageTriggerEnterEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageTriggerLeaveEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageTriggerLeaveEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    private void Relay_SendMessageEnableEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageEnableEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    /// <summary>
    /// This is the variant the sequence uses. Delay 24 calls it to send the disable event to
    /// Door_Cam_Start.
    /// </summary>
    private void Relay_SendMessageDisableEvent_23()
    {
List<UnityEngine.GameObject> list_23 = new List<UnityEngine.GameObject>();
if ( this.Door_Cam_Start_previous != this.Door_Cam_Start || !m_RegisteredForEvents )
{
    this.Door_Cam_Start_previous = this.Door_Cam_Start;
}
list_23.Add(Door_Cam_Start);
		logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23 = list_23.ToArray();
logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_23.SendMessageDisableEvent( logic_uScriptAct_SendBehaviorEventToTarget_inTarget_23, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_23 );
    }

    /// <summary>
    /// Starts the 0.1 second wait after the player has been moved. When it ends, the disable event
    /// goes to Door_Cam_Start, either in this call if AfterDelay is already set or later from
    /// Update.
    /// </summary>
    private void Relay_In_24()
    {
		logic_uScriptAct_Delay_uScriptAct_Delay_24.In( logic_uScriptAct_Delay_Duration_24 );
		logic_uScriptAct_Delay_DrivenDelay_24 = true;
//On After Delay send to SendMessageDisableEvent(uScriptAct_SendBehaviorEventToTarget)
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_24.AfterDelay;
if(test_0 == true)
{
            Relay_SendMessageDisableEvent_23();
}
    }

    /// <summary>
    /// Per-frame check for delay 24. It sends the disable event on a frame where DrivenDelay() and
    /// AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_24()
    {
logic_uScriptAct_Delay_DrivenDelay_24 = logic_uScriptAct_Delay_uScriptAct_Delay_24.DrivenDelay();
bool test_0 = logic_uScriptAct_Delay_uScriptAct_Delay_24.AfterDelay;
if ( logic_uScriptAct_Delay_DrivenDelay_24 && test_0 )
{
//On After Delay send to SendMessageDisableEvent(uScriptAct_SendBehaviorEventToTarget)
            Relay_SendMessageDisableEvent_23();
}
    }

    private void Relay_OnOut_26()
    {
    }

    private void Relay_OffOut_26()
    {
    }

    private void Relay_ToggleOut_26()
    {
    }

    /// <summary>
    /// The three relays for node 26 apply an action to SloMo_Script and ignore the node's Out flag.
    /// The sequence uses only TurnOff, from Relay_True_5.
    /// </summary>
    private void Relay_TurnOn_26()
    {
List<UnityEngine.GameObject> list_26 = new List<UnityEngine.GameObject>();
if ( this.SloMo_Script_previous != this.SloMo_Script || !m_RegisteredForEvents )
{
    this.SloMo_Script_previous = this.SloMo_Script;
}
list_26.Add(SloMo_Script);
        logic_uScriptAct_ToggleGameObject_Target_26 = list_26.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.TurnOn( logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26 );
    }

    private void Relay_TurnOff_26()
    {
List<UnityEngine.GameObject> list_26 = new List<UnityEngine.GameObject>();
if ( this.SloMo_Script_previous != this.SloMo_Script || !m_RegisteredForEvents )
{
    this.SloMo_Script_previous = this.SloMo_Script;
}
list_26.Add(SloMo_Script);
        logic_uScriptAct_ToggleGameObject_Target_26 = list_26.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.TurnOff( logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26 );
    }

    private void Relay_Toggle_26()
    {
List<UnityEngine.GameObject> list_26 = new List<UnityEngine.GameObject>();
if ( this.SloMo_Script_previous != this.SloMo_Script || !m_RegisteredForEvents )
{
    this.SloMo_Script_previous = this.SloMo_Script;
}
list_26.Add(SloMo_Script);
        logic_uScriptAct_ToggleGameObject_Target_26 = list_26.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.Toggle( logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26 );
    }

    private void Relay_OnOut_28()
    {
    }

    private void Relay_OffOut_28()
    {
    }

    private void Relay_ToggleOut_28()
    {
    }

    /// <summary>
    /// Turns AchievementGuard on with DeactivateChildren false. Node 28's Out flag is not checked,
    /// so nothing follows from this step.
    /// </summary>
    private void Relay_TurnOn_28()
    {
List<UnityEngine.GameObject> list_28 = new List<UnityEngine.GameObject>();
if ( this.AchievementGuard_previous != this.AchievementGuard || !m_RegisteredForEvents )
{
    this.AchievementGuard_previous = this.AchievementGuard;
}
list_28.Add(AchievementGuard);
        logic_uScriptAct_ToggleGameObject_Target_28 = list_28.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.TurnOn( logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28 );
    }

    private void Relay_TurnOff_28()
    {
List<UnityEngine.GameObject> list_28 = new List<UnityEngine.GameObject>();
if ( this.AchievementGuard_previous != this.AchievementGuard || !m_RegisteredForEvents )
{
    this.AchievementGuard_previous = this.AchievementGuard;
}
list_28.Add(AchievementGuard);
        logic_uScriptAct_ToggleGameObject_Target_28 = list_28.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.TurnOff( logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28 );
    }

    private void Relay_Toggle_28()
    {
List<UnityEngine.GameObject> list_28 = new List<UnityEngine.GameObject>();
if ( this.AchievementGuard_previous != this.AchievementGuard || !m_RegisteredForEvents )
{
    this.AchievementGuard_previous = this.AchievementGuard;
}
list_28.Add(AchievementGuard);
        logic_uScriptAct_ToggleGameObject_Target_28 = list_28.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.Toggle( logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28 );
    }

    /// <summary>
    /// Cutscene finished: the razor is turned off, which leads on to the one-shot and the battle.
    /// </summary>
    private void Relay_FinishedPlaying_30()
    {
//On FinishedPlaying send to TurnOff(uScriptAct_ToggleGameObject)
        Relay_TurnOff_32();
    }

    /// <summary>
    /// Activates the cutscene with the current Animation, RazorClipName and CameraReference. If the
    /// node reports Out, the 3 second delay before repositioning the player starts.
    /// </summary>
    private void Relay_Activate_30()
    {
		if ( this.Animation_previous != this.Animation || !m_RegisteredForEvents )
		{
			this.Animation_previous = this.Animation;
		}
		// The inputs are copied from the public fields on every call, so values changed after
		// startup are the ones used.
		logic_uScriptAct_CutsceneComplex_Animation_30 = Animation;
		logic_uScriptAct_CutsceneComplex_ClipName_30 = RazorClipName;
		logic_uScriptAct_CutsceneComplex_CameraReference_30 = CameraReference;
logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.Activate( logic_uScriptAct_CutsceneComplex_Animation_30, logic_uScriptAct_CutsceneComplex_ClipName_30, logic_uScriptAct_CutsceneComplex_CameraReference_30, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_30 );
//On Out send to In(Delay [uScriptAct_Delay])
        bool test_0 = logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.Out;
        if ( test_0 == true )
        {
            Relay_In_22();
        }
    }

    /// <summary>
    /// Same inputs and the same Out path as Relay_Activate_30, but calls Deactivate on the node. It
    /// also leads into the 3 second delay.
    /// </summary>
    private void Relay_Deactivate_30()
    {
		if ( this.Animation_previous != this.Animation || !m_RegisteredForEvents )
		{
			this.Animation_previous = this.Animation;
		}
		logic_uScriptAct_CutsceneComplex_Animation_30 = Animation;
		logic_uScriptAct_CutsceneComplex_ClipName_30 = RazorClipName;
		logic_uScriptAct_CutsceneComplex_CameraReference_30 = CameraReference;
logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.Deactivate( logic_uScriptAct_CutsceneComplex_Animation_30, logic_uScriptAct_CutsceneComplex_ClipName_30, logic_uScriptAct_CutsceneComplex_CameraReference_30, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_30 );
//On Out send to In(Delay [uScriptAct_Delay])
        bool test_0 = logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_30.Out;
        if ( test_0 == true )
        {
            Relay_In_22();
        }
    }

    private void Relay_OnOut_32()
    {
    }

    private void Relay_OffOut_32()
    {
    }

    private void Relay_ToggleOut_32()
    {
    }

    /// <summary>
    /// The three relays for node 32 act on RazorGameObject and, on Out, trigger the SpawnRazor
    /// one-shot. The sequence uses TurnOff, reached from the cutscene's FinishedPlaying.
    /// </summary>
    private void Relay_TurnOn_32()
    {
List<UnityEngine.GameObject> list_32 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_32.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_32 = list_32.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.TurnOn( logic_uScriptAct_ToggleGameObject_Target_32, logic_uScriptAct_ToggleGameObject_DeactivateChildren_32 );
//On Out send to DoOneShot(TriggerSensor_Wrapper)
        bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.Out;
        if ( test_0 == true )
        {
            Relay_DoOneShot_35();
        }
    }

    /// <summary>
    /// Turns the razor object off after the cutscene. If the node reports Out, the one-shot
    /// follows, and that leads on to the battle.
    /// </summary>
    private void Relay_TurnOff_32()
    {
List<UnityEngine.GameObject> list_32 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_32.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_32 = list_32.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.TurnOff( logic_uScriptAct_ToggleGameObject_Target_32, logic_uScriptAct_ToggleGameObject_DeactivateChildren_32 );
//On Out send to DoOneShot(TriggerSensor_Wrapper)
        bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.Out;
        if ( test_0 == true )
        {
            Relay_DoOneShot_35();
        }
    }

    private void Relay_Toggle_32()
    {
List<UnityEngine.GameObject> list_32 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_32.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_32 = list_32.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.Toggle( logic_uScriptAct_ToggleGameObject_Target_32, logic_uScriptAct_ToggleGameObject_DeactivateChildren_32 );
//On Out send to DoOneShot(TriggerSensor_Wrapper)
        bool test_0 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_32.Out;
        if ( test_0 == true )
        {
            Relay_DoOneShot_35();
        }
    }

    private void Relay_OnOut_34()
    {
    }

    private void Relay_OffOut_34()
    {
    }

    private void Relay_ToggleOut_34()
    {
    }

    /// <summary>
    /// Turns RazorGameObject on before the cutscene starts. Node 34's Out flag is not checked. Node
    /// 32 turns the same object off once the cutscene finishes.
    /// </summary>
    private void Relay_TurnOn_34()
    {
List<UnityEngine.GameObject> list_34 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_34.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_34 = list_34.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.TurnOn( logic_uScriptAct_ToggleGameObject_Target_34, logic_uScriptAct_ToggleGameObject_DeactivateChildren_34 );
    }

    private void Relay_TurnOff_34()
    {
List<UnityEngine.GameObject> list_34 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_34.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_34 = list_34.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.TurnOff( logic_uScriptAct_ToggleGameObject_Target_34, logic_uScriptAct_ToggleGameObject_DeactivateChildren_34 );
    }

    private void Relay_Toggle_34()
    {
List<UnityEngine.GameObject> list_34 = new List<UnityEngine.GameObject>();
if ( this.RazorGameObject_previous != this.RazorGameObject || !m_RegisteredForEvents )
{
    this.RazorGameObject_previous = this.RazorGameObject;
}
list_34.Add(RazorGameObject);
        logic_uScriptAct_ToggleGameObject_Target_34 = list_34.ToArray();
logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_34.Toggle( logic_uScriptAct_ToggleGameObject_Target_34, logic_uScriptAct_ToggleGameObject_DeactivateChildren_34 );
    }

    /// <summary>
    /// Fires the one-shot on SpawnRazor's wrapper and then turns Script on, which starts the 0.1
    /// second wait that force-starts the battle.
    /// </summary>
    private void Relay_DoOneShot_35()
    {
        // The component is fetched at call time, so a wrapper added to SpawnRazor after startup is
        // still found.
        TriggerSensor_Wrapper component = SpawnRazor.GetComponent<TriggerSensor_Wrapper>();
        // DoOneShot is skipped when SpawnRazor has no TriggerSensor_Wrapper, but Relay_TurnOn_8
        // runs either way, so the battle branch continues without the one-shot.
        if ( null != component )
        {
            component.DoOneShot();
        }
//Then send to TurnOn(uScriptAct_ToggleGameObject)
            Relay_TurnOn_8();
    }
}
