/*
 * Runs a scripted level sequence from a trigger volume as a chain of action nodes: each Relay_
 * method runs one node and, when that node's Out flag is true or its finished event fires, calls
 * the next Relay. Entering Trigger sets HP to SetPlayerHP, activates a cutscene and disables
 * bullet time, and the cutscene start also begins a timed run of three speeches that ends by
 * moving AnimSoundParticleSpawner to a marker's position. When the cutscene finishes, a look-at
 * tween toward Look starts, Scripts are turned off, a disable event goes to EntityToDisable, an
 * objective is set in progress and a speech loop begins. The Unity lifecycle methods bind and
 * unbind the trigger's events and the master object's inventory event, and Update polls the
 * running delays and advances the look tween each frame. When the master object's inventory loads,
 * all weapons are deactivated.
 */
using UnityEngine;
using System;
using Behave.Runtime;

[System.Serializable]
[NodePath("Graphs")]

[FriendlyNameAttribute("Untitled", "")]
public class Script_AW00_01 : uScriptLogic
{
    /// <summary>
    /// Holds the object passed to SetParent, which also hands the same object to every action node.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// False before the first OnEnable and again after OnDisable. While it is false, every sync
    /// check treats each object reference as changed, so the next sync rebinds the trigger and the
    /// master object's inventory event from scratch.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// CameraReference and ClipName are copied into the cutscene node on each Activate or
    /// Deactivate call, so an edit takes effect on the next call.
    /// </summary>
    public string CameraReference = "";
    public string ClipName = "";
    /// <summary>
    /// Copied into a fresh array before each behavior event is sent. It must not be null, because
    /// List.AddRange throws on a null collection. An empty array gives an empty target array.
    /// </summary>
    public GameObject[] EntityToDisable = new GameObject[] { };
    /// <summary>
    /// The object handed to the cutscene node. Animation_previous only records the last value seen
    /// and is not used to bind anything.
    /// </summary>
    public GameObject Animation;
    private GameObject Animation_previous;
    /// <summary>
    /// Moved by Relay_In_21 to the world position read from AnimSoundParticleSpawnerPos once the
    /// third speech of the trigger chain has finished.
    /// </summary>
    public GameObject AnimSoundParticleSpawner;
    private GameObject AnimSoundParticleSpawner_previous;
    public GameObject AnimSoundParticleSpawnerPos;
    private GameObject AnimSoundParticleSpawnerPos_previous;
    
    /// <summary>
    /// Starts at the origin. Relay_In_22 overwrites it with the position of
    /// AnimSoundParticleSpawnerPos just before Relay_In_21 reads it, so the initial zero is not
    /// used on that path.
    /// </summary>
    private UnityEngine.Vector3 local_23_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Used as both the start and the stop screen offset of message 27, so that message is given
    /// (0.3, 0, 0) at both ends.
    /// </summary>
    private UnityEngine.Vector3 local_28_UnityEngine_Vector3 = new Vector3(0.3f, 0f, 0f);
    /// <summary>
    /// Focus target of the look-at tween that starts when the cutscene finishes. It is read at the
    /// moment the tween starts.
    /// </summary>
    public GameObject Look;
    private GameObject Look_previous;
    /// <summary>
    /// Objects turned off, together with their children, when the cutscene finishes.
    /// </summary>
    public GameObject[] Scripts = new GameObject[] { };
    /// <summary>
    /// Source object for speeches 7 and 8. The other speech nodes are given no source by this
    /// class.
    /// </summary>
    public GameObject SoundEmitter;
    private GameObject SoundEmitter_previous;
    /// <summary>
    /// Read each time the trigger is entered and passed to the HP node. With the default, that
    /// value is 101.
    /// </summary>
    public float SetPlayerHP = 101f;
    /// <summary>
    /// Object whose uScript_BehaviorCustom events start the whole sequence. Binding adds that
    /// component to it if it is missing.
    /// </summary>
    public GameObject Trigger;
    private GameObject Trigger_previous;
    /// <summary>
    /// Objective node 0 sets AW00_P_Obj1 to InProgress with its first-helper flag on. It runs after
    /// the disable event is sent and, on Out, starts speech 7.
    /// </summary>
    uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0 = new uScriptAct_UpdateObjective( );
    ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_0 = ObjectiveDefs.ObjectivesAll.AW00_P_Obj1;
    ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_0 = ObjectiveManager.ObjectiveState.InProgress;
    bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_0 = (bool)true;
    bool logic_uScriptAct_UpdateObjective_Out_0 = true;
    /// <summary>
    /// Behavior event node 3. Its target array is rebuilt from EntityToDisable on every send, and
    /// inToChildren is true, so the event also goes to children.
    /// </summary>
    uScriptAct_SendBehaviorEventToTarget logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3 = new uScriptAct_SendBehaviorEventToTarget( );
    GameObject[] logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = new GameObject[] {};
    bool logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3 = (bool)true;
    bool logic_uScriptAct_SendBehaviorEventToTarget_Out_3 = true;
    /// <summary>
    /// Toggle node 5 acts on Scripts with DeactivateChildren true. The chain leaves it through its
    /// Out flag, not through its OnOut, OffOut or ToggleOut events.
    /// </summary>
    uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5 = new uScriptAct_ToggleGameObject( );
    GameObject[] logic_uScriptAct_ToggleGameObject_Target_5 = new GameObject[] {};
    bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_5 = (bool)true;
    bool logic_uScriptAct_ToggleGameObject_Out_5 = true;
    /// <summary>
    /// Speech nodes 7 to 10 run after the objective update. Node 7 plays at once, 9 plays two
    /// seconds after 7 starts, 8 plays three seconds after 7 ends, and 10 plays five seconds after
    /// 8 ends.
    /// </summary>
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_7 = "AWA00_001.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_7;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_7;
    bool logic_uScriptAct_PlaySpeech_Out_7 = true;
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_8 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_8 = "AWA00_002.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_8;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_8;
    bool logic_uScriptAct_PlaySpeech_Out_8 = true;
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_9 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_9 = "AWA00_001";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_9;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_9;
    bool logic_uScriptAct_PlaySpeech_Out_9 = true;
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_10 = "AWA00_003.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_10;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_10;
    bool logic_uScriptAct_PlaySpeech_Out_10 = true;
    /// <summary>
    /// Delay 11 waits 5 s before speech 10, delay 12 waits 2 s before speech 9, delay 14 waits 3 s
    /// before speech 8, and delay 29 waits 0.5 s before speech 15.
    /// </summary>
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_11 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_11 = (float)5;
    bool logic_uScriptAct_Delay_Immediate_11 = (bool)true;
    /// <summary>
    /// Set to true by Relay_In_11 and then replaced by each DrivenDelay() result. Update polls the
    /// node only while this flag is true. The other DrivenDelay flags work the same way for their
    /// own delays.
    /// </summary>
    bool logic_uScriptAct_Delay_DrivenDelay_11;
    /// <summary>
    /// A constant compared with the node's AfterDelay right after In. The chain goes on within that
    /// same call only if the node already reports AfterDelay true at that moment.
    /// </summary>
    bool logic_uScriptAct_Delay_AfterDelay_11 = true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_12 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_12 = (float)2;
    bool logic_uScriptAct_Delay_Immediate_12 = (bool)true;
    bool logic_uScriptAct_Delay_DrivenDelay_12;
    bool logic_uScriptAct_Delay_AfterDelay_12 = true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_14 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_14 = (float)3;
    bool logic_uScriptAct_Delay_Immediate_14 = (bool)true;
    bool logic_uScriptAct_Delay_DrivenDelay_14;
    bool logic_uScriptAct_Delay_AfterDelay_14 = true;
    /// <summary>
    /// Speeches 15, 16 and 17 play back to back, each started by the previous one's
    /// FinishedPlaying. The run begins when delay 29 ends, half a second after the cutscene is
    /// activated.
    /// </summary>
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_15 = "AWA00_009.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_15;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_15;
    bool logic_uScriptAct_PlaySpeech_Out_15 = true;
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_16 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_16 = "AWA00_010.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_16;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_16;
    bool logic_uScriptAct_PlaySpeech_Out_16 = true;
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_17 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_17 = "AWA00_011.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_17;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_17;
    bool logic_uScriptAct_PlaySpeech_Out_17 = true;
    uScriptAct_SetHP logic_uScriptAct_SetHP_uScriptAct_SetHP_18 = new uScriptAct_SetHP( );
    /// <summary>
    /// Filled from SetPlayerHP in Relay_Set_18 just before the HP node is called.
    /// </summary>
    float logic_uScriptAct_SetHP_inHP_18;
    bool logic_uScriptAct_SetHP_Out_18 = true;
    /// <summary>
    /// Node 21 receives one target, a position and AsOffset false. Its target array and position
    /// are both overwritten on each call.
    /// </summary>
    uScriptAct_SetGameObjectPosition logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_21 = new uScriptAct_SetGameObjectPosition( );
    GameObject[] logic_uScriptAct_SetGameObjectPosition_Target_21 = new GameObject[] {};
    UnityEngine.Vector3 logic_uScriptAct_SetGameObjectPosition_Position_21 = new Vector3(0f, 0f, 0f);
    bool logic_uScriptAct_SetGameObjectPosition_AsOffset_21 = (bool)false;
    bool logic_uScriptAct_SetGameObjectPosition_Out_21 = true;
    /// <summary>
    /// Node 22 reads AnimSoundParticleSpawnerPos with GetLocal false. Of its six outputs, only
    /// Position is used afterwards.
    /// </summary>
    uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_22 = new uScriptAct_GetPositionAndRotation( );
    GameObject logic_uScriptAct_GetPositionAndRotation_Target_22;
    bool logic_uScriptAct_GetPositionAndRotation_GetLocal_22 = (bool)false;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_22;
    UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_22;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_22;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_22;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_22;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_22;
    bool logic_uScriptAct_GetPositionAndRotation_Out_22 = true;
    /// <summary>
    /// Run when the master object's inventory finishes loading. No further step follows it.
    /// </summary>
    uScriptAct_DeactivateAllWeapon logic_uScriptAct_DeactivateAllWeapon_uScriptAct_DeactivateAllWeapon_25 = new uScriptAct_DeactivateAllWeapon( );
    bool logic_uScriptAct_DeactivateAllWeapon_Out_25 = true;
    /// <summary>
    /// Message 26 shows AWA00_002.T on the Move widget for 5 s, with its screen offset going from
    /// (0, 0.1, 0) to (0, 0, 0). On Out it leads to message 27.
    /// </summary>
    uScriptAct_DisplayMessage logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_26 = new uScriptAct_DisplayMessage( );
    string logic_uScriptAct_DisplayMessage_inSpeechID_26 = "AWA00_002.T";
    MessageManager.Widget logic_uScriptAct_DisplayMessage_TargetWidget_26 = MessageManager.Widget.Move;
    UnityEngine.Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_26 = new Vector3(0f, 0.1f, 0f);
    UnityEngine.Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_26 = new Vector3(0f, 0f, 0f);
    float logic_uScriptAct_DisplayMessage_Duration_26 = (float)5;
    bool logic_uScriptAct_DisplayMessage_Out_26 = true;
    uScriptAct_DisplayMessage logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_27 = new uScriptAct_DisplayMessage( );
    string logic_uScriptAct_DisplayMessage_inSpeechID_27 = "AWA00_001.T";
    /// <summary>
    /// Message 27 keeps the enum's default widget because no code here assigns TargetWidget_27. Its
    /// offsets come from local_28 each time it is shown.
    /// </summary>
    MessageManager.Widget logic_uScriptAct_DisplayMessage_TargetWidget_27;
    UnityEngine.Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_27;
    UnityEngine.Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_27;
    float logic_uScriptAct_DisplayMessage_Duration_27 = (float)5;
    bool logic_uScriptAct_DisplayMessage_Out_27 = true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_29 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_29 = (float).5;
    bool logic_uScriptAct_Delay_Immediate_29 = (bool)true;
    bool logic_uScriptAct_Delay_DrivenDelay_29;
    bool logic_uScriptAct_Delay_AfterDelay_29 = true;
    uScriptAct_BulletTime logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30 = new uScriptAct_BulletTime( );
    /// <summary>
    /// All four bullet-time calls pass this -1 as the duration.
    /// </summary>
    float logic_uScriptAct_BulletTime_Duration_30 = (float)-1;
    bool logic_uScriptAct_BulletTime_Out_30 = true;
    /// <summary>
    /// Speech 31 plays the same ID as speech 8 but is given no source object. It alternates with
    /// speech 10.
    /// </summary>
    uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_31 = new uScriptAct_PlaySpeech( );
    string logic_uScriptAct_PlaySpeech_inSpeechID_31 = "AWA00_002.S";
    GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_31;
    float logic_uScriptAct_PlaySpeech_SpeechDuration_31;
    bool logic_uScriptAct_PlaySpeech_Out_31 = true;
    GameObject logic_uScriptAct_TweenLookAt_Focus_34;
    uScriptAct_TweenLookAt logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34 = new uScriptAct_TweenLookAt( );
    /// <summary>
    /// new System.Single() is 0, so the tween is started with a time of 0. Update calls the node's
    /// Update every frame to advance it.
    /// </summary>
    System.Single logic_uScriptAct_TweenLookAt_time_34 = new System.Single();
    bool logic_uScriptAct_TweenLookAt_Out_34 = true;
    /// <summary>
    /// Cutscene node 36 takes Animation, ClipName and CameraReference at call time, with
    /// HandleFadeOutInAnimation false.
    /// </summary>
    uScriptAct_CutsceneComplex logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36 = new uScriptAct_CutsceneComplex( );
    GameObject logic_uScriptAct_CutsceneComplex_Animation_36;
    string logic_uScriptAct_CutsceneComplex_ClipName_36 = "";
    string logic_uScriptAct_CutsceneComplex_CameraReference_36 = "";
    bool logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_36 = (bool)false;
    bool logic_uScriptAct_CutsceneComplex_Out_36 = true;
    bool event_UnityEngine_GameObject_returnValue_1;
    /// <summary>
    /// Written into the trigger component's TimesToTrigger each time the trigger is bound.
    /// </summary>
    int event_UnityEngine_GameObject_TimesToTrigger_1 = (int)0;
    /// <summary>
    /// Holds the GameObject from the most recent trigger behavior event. Each Instance_ handler
    /// overwrites it before relaying.
    /// </summary>
    GameObject event_UnityEngine_GameObject_GameObject_1;
    /// <summary>
    /// The master object whose InventoryWasLoaded event is bound. While it is null,
    /// SyncEventListeners looks the master up again on each call.
    /// </summary>
    GameObject event_UnityEngine_GameObject_Instance_32;
    /// <summary>
    /// Called from Start and has the same body as RegisterForUnityHooks. It syncs the master
    /// listener first, rebinds the trigger only if Trigger changed or events are unregistered, and
    /// for the other object fields only updates the _previous copy.
    /// </summary>
    void SyncUnityHooks()
    {
        SyncEventListeners();
        // The old object is unbound before the new one is bound, so a reassigned Trigger does not
        // drive the sequence from two objects. Removing a delegate built from the same method and
        // target matches the earlier subscription and removes it.
        if ((Trigger_previous != Trigger)
             ||
                !m_RegisteredForEvents)
        {
             // A null or destroyed previous Trigger skips the unbind. The as GameObject cast makes
             // Unity's overloaded null comparison apply, and that comparison treats destroyed
             // objects as null.
             if (null != (Trigger_previous as GameObject))
             {
                 uScript_BehaviorCustom Trigger_previous_uScript_BehaviorCustom_Component = Trigger_previous.GetComponent<uScript_BehaviorCustom>();
                 if (null != (Trigger_previous_uScript_BehaviorCustom_Component as uScript_BehaviorCustom))
                 {
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_1);
                 }
             }
             // Recorded before binding, so the next sync sees no change and does not subscribe a
             // second time.
             Trigger_previous = Trigger;
             if (null != (Trigger as GameObject))
             {
                 // A missing component is added so the trigger can raise events. The second lookup
                 // below then finds this same component, so at most one component is added per
                 // bind.
                 uScript_BehaviorCustom Trigger_uScript_BehaviorCustom_Component0 = Trigger.GetComponent<uScript_BehaviorCustom>();
                 if (null == (Trigger_uScript_BehaviorCustom_Component0 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component0 = Trigger.AddComponent<uScript_BehaviorCustom>();
                 }
                 if (null != (Trigger_uScript_BehaviorCustom_Component0 as uScript_BehaviorCustom))
                 {
                     // Written on every bind, replacing any value already on the component.
                     Trigger_uScript_BehaviorCustom_Component0.TimesToTrigger = event_UnityEngine_GameObject_TimesToTrigger_1;
                 }
                 uScript_BehaviorCustom Trigger_uScript_BehaviorCustom_Component1 = Trigger.GetComponent<uScript_BehaviorCustom>();
                 if (null == (Trigger_uScript_BehaviorCustom_Component1 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component1 = Trigger.AddComponent<uScript_BehaviorCustom>();
                 }
                 if (null != (Trigger_uScript_BehaviorCustom_Component1 as uScript_BehaviorCustom))
                 {
                     // All eight events are bound, but only OnTriggerEnter's relay does any work.
                     // The other seven relays have empty bodies.
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_1);
                 }
             }
        }
        // These blocks only keep each _previous copy in step. No events are bound on these
        // objects, and each Relay that reads one repeats the same check before using it.
        if ((SoundEmitter_previous != SoundEmitter)
             ||
                !m_RegisteredForEvents)
        {
            SoundEmitter_previous = SoundEmitter;
        }
        if ((AnimSoundParticleSpawner_previous != AnimSoundParticleSpawner)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawner_previous = AnimSoundParticleSpawner;
        }
        if ((AnimSoundParticleSpawnerPos_previous != AnimSoundParticleSpawnerPos)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawnerPos_previous = AnimSoundParticleSpawnerPos;
        }
        if ((Look_previous != Look)
             ||
                !m_RegisteredForEvents)
        {
            Look_previous = Look;
        }
        if ((Animation_previous != Animation)
             ||
                !m_RegisteredForEvents)
        {
            Animation_previous = Animation;
        }
    }
    /// <summary>
    /// Called from OnEnable while m_RegisteredForEvents is still false, so every branch runs. The
    /// master listener is bound, and the trigger is rebound even if Trigger has not changed.
    /// </summary>
    void RegisterForUnityHooks()
    {
        SyncEventListeners();
        if ((Trigger_previous != Trigger)
             ||
                !m_RegisteredForEvents)
        {
             // After a disable and re-enable, UnregisterEventListeners has already removed these
             // handlers from the same object. Removing an absent delegate has no effect, so this
             // step changes nothing then.
             if (null != (Trigger_previous as GameObject))
             {
                 uScript_BehaviorCustom Trigger_previous_uScript_BehaviorCustom_Component = Trigger_previous.GetComponent<uScript_BehaviorCustom>();
                 if (null != (Trigger_previous_uScript_BehaviorCustom_Component as uScript_BehaviorCustom))
                 {
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_1);
                     Trigger_previous_uScript_BehaviorCustom_Component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_1);
                 }
             }
             Trigger_previous = Trigger;
             // Binding is skipped when Trigger is null or destroyed. In that case the sequence
             // cannot start from a trigger event.
             if (null != (Trigger as GameObject))
             {
                 uScript_BehaviorCustom Trigger_uScript_BehaviorCustom_Component0 = Trigger.GetComponent<uScript_BehaviorCustom>();
                 if (null == (Trigger_uScript_BehaviorCustom_Component0 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component0 = Trigger.AddComponent<uScript_BehaviorCustom>();
                 }
                 if (null != (Trigger_uScript_BehaviorCustom_Component0 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component0.TimesToTrigger = event_UnityEngine_GameObject_TimesToTrigger_1;
                 }
                 uScript_BehaviorCustom Trigger_uScript_BehaviorCustom_Component1 = Trigger.GetComponent<uScript_BehaviorCustom>();
                 if (null == (Trigger_uScript_BehaviorCustom_Component1 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component1 = Trigger.AddComponent<uScript_BehaviorCustom>();
                 }
                 if (null != (Trigger_uScript_BehaviorCustom_Component1 as uScript_BehaviorCustom))
                 {
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_1);
                     Trigger_uScript_BehaviorCustom_Component1.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_1);
                 }
             }
        }
        if ((SoundEmitter_previous != SoundEmitter)
             ||
                !m_RegisteredForEvents)
        {
            SoundEmitter_previous = SoundEmitter;
        }
        if ((AnimSoundParticleSpawner_previous != AnimSoundParticleSpawner)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawner_previous = AnimSoundParticleSpawner;
        }
        if ((AnimSoundParticleSpawnerPos_previous != AnimSoundParticleSpawnerPos)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawnerPos_previous = AnimSoundParticleSpawnerPos;
        }
        if ((Look_previous != Look)
             ||
                !m_RegisteredForEvents)
        {
            Look_previous = Look;
        }
        if ((Animation_previous != Animation)
             ||
                !m_RegisteredForEvents)
        {
            Animation_previous = Animation;
        }
    }
    /// <summary>
    /// Runs from both hook methods and from every Update. It binds InventoryWasLoaded only when no
    /// master is stored or events are unregistered, so once bound it does nothing per frame. While
    /// LatestMaster is null, it retries on each later call.
    /// </summary>
    void SyncEventListeners()
    {
        if ((null == (event_UnityEngine_GameObject_Instance_32 as GameObject))
             ||
                !m_RegisteredForEvents)
        {
            // The master is looked up afresh. If the stored master has been destroyed, the null
            // check above passes and the current LatestMaster is bound on the next call.
            event_UnityEngine_GameObject_Instance_32 = uScript_MasterComponent.LatestMaster;
             if (null != (event_UnityEngine_GameObject_Instance_32 as GameObject))
             {
                 uScript_OnInventoryLoaded event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component = event_UnityEngine_GameObject_Instance_32.GetComponent<uScript_OnInventoryLoaded>();
                 if (null == (event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component as uScript_OnInventoryLoaded))
                 {
                     // Adds the listener component when the master lacks one, so the inventory
                     // event can be subscribed.
                     event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component = event_UnityEngine_GameObject_Instance_32.AddComponent<uScript_OnInventoryLoaded>();
                 }
                 if (null != (event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component as uScript_OnInventoryLoaded))
                 {
                     event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component.InventoryWasLoaded += new uScript_OnInventoryLoaded.uScriptEventHandler(Instance_InventoryWasLoaded_32);
                 }
             }
        }
    }
    /// <summary>
    /// Called from OnDisable. It removes handlers from the current Trigger and the stored master,
    /// each only if the object and its component still exist. The action nodes' own events stay
    /// bound until OnDestroy.
    /// </summary>
    void UnregisterEventListeners()
    {
        if (null != (Trigger as GameObject))
        {
            uScript_BehaviorCustom Trigger_uScript_BehaviorCustom_Component = Trigger.GetComponent<uScript_BehaviorCustom>();
            if (null != (Trigger_uScript_BehaviorCustom_Component as uScript_BehaviorCustom))
            {
                Trigger_uScript_BehaviorCustom_Component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_1);
                Trigger_uScript_BehaviorCustom_Component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_1);
                Trigger_uScript_BehaviorCustom_Component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_1);
                Trigger_uScript_BehaviorCustom_Component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_1);
                Trigger_uScript_BehaviorCustom_Component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_1);
                Trigger_uScript_BehaviorCustom_Component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_1);
                Trigger_uScript_BehaviorCustom_Component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_1);
                Trigger_uScript_BehaviorCustom_Component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_1);
            }
        }
        if (null != (event_UnityEngine_GameObject_Instance_32 as GameObject))
        {
            uScript_OnInventoryLoaded event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component = event_UnityEngine_GameObject_Instance_32.GetComponent<uScript_OnInventoryLoaded>();
            if (null != (event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component as uScript_OnInventoryLoaded))
            {
                event_UnityEngine_GameObject_Instance_32_uScript_OnInventoryLoaded_Component.InventoryWasLoaded -= new uScript_OnInventoryLoaded.uScriptEventHandler(Instance_InventoryWasLoaded_32);
            }
        }
    }
    /// <summary>
    /// Stores g and passes it to each of the 24 action nodes declared above.
    /// </summary>
    public override void SetParent(GameObject g) 
    {
        parentGameObject = g;
         logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.SetParent(g);
         logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SetParent(g);
         logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_8.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_9.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.SetParent(g);
         logic_uScriptAct_Delay_uScriptAct_Delay_11.SetParent(g);
         logic_uScriptAct_Delay_uScriptAct_Delay_12.SetParent(g);
         logic_uScriptAct_Delay_uScriptAct_Delay_14.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_16.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_17.SetParent(g);
         logic_uScriptAct_SetHP_uScriptAct_SetHP_18.SetParent(g);
         logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_21.SetParent(g);
         logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_22.SetParent(g);
         logic_uScriptAct_DeactivateAllWeapon_uScriptAct_DeactivateAllWeapon_25.SetParent(g);
         logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_26.SetParent(g);
         logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_27.SetParent(g);
         logic_uScriptAct_Delay_uScriptAct_Delay_29.SetParent(g);
         logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30.SetParent(g);
         logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_31.SetParent(g);
         logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34.SetParent(g);
         logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.SetParent(g);
    }
    /// <summary>
    /// Subscribes to the output events of the toggle node, the eight speech nodes, the tween and
    /// the cutscene. OnDestroy removes exactly this set, so any node added here needs a matching
    /// removal there.
    /// </summary>
    public void Awake()
    {
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_5);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_5);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_5);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_7);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_8.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_8);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_9.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_9);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_10);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_15);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_16.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_16);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_17.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_17);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_31.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_31);
        logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34.Finished += new uScriptAct_TweenLookAt.uScriptEventHandler(uScriptAct_TweenLookAt_Finished_34);
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.FinishedPlaying += new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_36);
    }

    public void Start()
    {
        SyncUnityHooks();
        // Awake, OnEnable, Start is the order Unity calls these. OnEnable has already bound the
        // trigger and set this flag, so SyncUnityHooks here sees `m_RegisteredForEvents` true and
        // an unchanged Trigger, and does not subscribe a second time.
        m_RegisteredForEvents = true;
    }

    /// <summary>
    /// The flag is set after binding, so the bind inside runs with the flag false and treats every
    /// reference as new.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
    }

    /// <summary>
    /// Clearing the flag makes the next OnEnable, and any SyncEventListeners call from then on,
    /// rebind from scratch.
    /// </summary>
    public void OnDisable()
    {
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }

    /// <summary>
    /// SyncEventListeners runs first and rebinds the master if it was lost. Then the look tween
    /// advances, then each delay whose flag is set is polled in the order 11, 12, 14, 29. A delay
    /// that finishes here continues its chain within this call.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34.Update();
        if (logic_uScriptAct_Delay_DrivenDelay_11)
        {
            Relay_DrivenDelay_11();
        }
        if (logic_uScriptAct_Delay_DrivenDelay_12)
        {
            Relay_DrivenDelay_12();
        }
        if (logic_uScriptAct_Delay_DrivenDelay_14)
        {
            Relay_DrivenDelay_14();
        }
        if (logic_uScriptAct_Delay_DrivenDelay_29)
        {
            Relay_DrivenDelay_29();
        }
    }

    /// <summary>
    /// Mirrors Awake and removes the same handlers from the same node instances.
    /// </summary>
    public void OnDestroy()
    {
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_5);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_5);
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_5);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_7);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_8.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_8);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_9.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_9);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_10);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_15);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_16.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_16);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_17.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_17);
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_31.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_31);
        logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34.Finished -= new uScriptAct_TweenLookAt.uScriptEventHandler(uScriptAct_TweenLookAt_Finished_34);
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.FinishedPlaying -= new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_36);
    }

    /// <summary>
    /// Each of the eight trigger handlers stores the event's GameObject and then calls its Relay.
    /// </summary>
    void Instance_OnMessageOn_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnMessageOn_1();
    }

    void Instance_OnMessageOff_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnMessageOff_1();
    }

    void Instance_OnMessageToggle_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnMessageToggle_1();
    }

    void Instance_OnMessageOneShot_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnMessageOneShot_1();
    }

    void Instance_OnTriggerEnter_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnTriggerEnter_1();
    }

    void Instance_OnTriggerLeave_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnTriggerLeave_1();
    }

    void Instance_OnEnable_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnEnable_1();
    }

    void Instance_OnDisable_1(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
    {
        event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
        Relay_OnDisable_1();
    }

    /// <summary>
    /// Forwards the master's inventory event to the weapon deactivation node.
    /// </summary>
    void Instance_InventoryWasLoaded_32(object o, System.EventArgs e)
    {
        Relay_InventoryWasLoaded_32();
    }

    /// <summary>
    /// These toggle output relays are empty. The chain continues through the node's Out flag inside
    /// Relay_TurnOn_5, Relay_TurnOff_5 and Relay_Toggle_5.
    /// </summary>
    void uScriptAct_ToggleGameObject_OnOut_5(object o, System.EventArgs e)
    {
        Relay_OnOut_5();
    }

    void uScriptAct_ToggleGameObject_OffOut_5(object o, System.EventArgs e)
    {
        Relay_OffOut_5();
    }

    void uScriptAct_ToggleGameObject_ToggleOut_5(object o, System.EventArgs e)
    {
        Relay_ToggleOut_5();
    }

    /// <summary>
    /// Each FinishedPlaying handler forwards to its Relay, and that Relay chooses the next step of
    /// the speech chain.
    /// </summary>
    void uScriptAct_PlaySpeech_FinishedPlaying_7(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_7();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_8(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_8();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_9(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_9();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_10(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_10();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_15(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_15();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_16(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_16();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_17(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_17();
    }

    void uScriptAct_PlaySpeech_FinishedPlaying_31(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_31();
    }

    void uScriptAct_TweenLookAt_Finished_34(object o, System.EventArgs e)
    {
        Relay_Finished_34();
    }

    void uScriptAct_CutsceneComplex_FinishedPlaying_36(object o, System.EventArgs e)
    {
        Relay_FinishedPlaying_36();
    }

    /// <summary>
    /// Updates the objective and, on Out, starts speech 7. Speech 7's own Out starts delay 12 at
    /// once, so speeches 9 and 8 then run on separate timers.
    /// </summary>
    void Relay_In_0()
    {
        logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.In(logic_uScriptAct_UpdateObjective_inObjectiveID_0, logic_uScriptAct_UpdateObjective_inState_0, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_0);
        bool test_0 = logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.Out;
        if (test_0 == true)
        {
            Relay_In_7();
        }
    }

    /// <summary>
    /// The trigger's message, leave, enable and disable events end in these empty relays without
    /// any action.
    /// </summary>
    void Relay_OnMessageOn_1()
    {
    }

    void Relay_OnMessageOff_1()
    {
    }

    void Relay_OnMessageToggle_1()
    {
    }

    void Relay_OnMessageOneShot_1()
    {
    }

    /// <summary>
    /// Relay_Set_18 runs first. Within that call it activates the cutscene and starts delay 29, and
    /// bullet time is disabled only after that call returns. Each trigger entry the component
    /// reports repeats the whole chain.
    /// </summary>
    void Relay_OnTriggerEnter_1()
    {
        Relay_Set_18();
        Relay_Disable_30();
    }

    void Relay_OnTriggerLeave_1()
    {
    }

    void Relay_OnEnable_1()
    {
    }

    void Relay_OnDisable_1()
    {
    }

    /// <summary>
    /// Each of the eight send relays copies EntityToDisable into a new array and sends one kind of
    /// event to those targets and their children. On Out, each one goes to the objective update.
    /// </summary>
    void Relay_SendMessageOnEvent_3()
    {
       // Rebuilt on each call, so the array reflects EntityToDisable as it is at that moment.
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageOnEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageOffEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageOffEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageToggleEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageToggleEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageOneShotEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageOneShotEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageTriggerEnterEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageTriggerEnterEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageTriggerLeaveEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageTriggerLeaveEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_SendMessageEnableEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageEnableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    /// <summary>
    /// This is the variant the toggle relays call, so the disable event goes out after Scripts have
    /// been switched.
    /// </summary>
    void Relay_SendMessageDisableEvent_3()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(EntityToDisable);
       logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3 = list.ToArray();
        logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.SendMessageDisableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_3, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_3);
        bool test_3 = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_3.Out;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    void Relay_OnOut_5()
    {
    }

    void Relay_OffOut_5()
    {
    }

    void Relay_ToggleOut_5()
    {
    }

    /// <summary>
    /// All three toggle relays target Scripts with DeactivateChildren true. On Out, each sends the
    /// disable event, whichever of on, off or toggle was applied.
    /// </summary>
    void Relay_TurnOn_5()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(Scripts);
       logic_uScriptAct_ToggleGameObject_Target_5 = list.ToArray();
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.TurnOn(logic_uScriptAct_ToggleGameObject_Target_5, logic_uScriptAct_ToggleGameObject_DeactivateChildren_5);
        bool test_5 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.Out;
        if (test_5 == true)
        {
            Relay_SendMessageDisableEvent_3();
        }
    }

    /// <summary>
    /// Called when the cutscene finishes, just after the look tween starts.
    /// </summary>
    void Relay_TurnOff_5()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(Scripts);
       logic_uScriptAct_ToggleGameObject_Target_5 = list.ToArray();
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.TurnOff(logic_uScriptAct_ToggleGameObject_Target_5, logic_uScriptAct_ToggleGameObject_DeactivateChildren_5);
        bool test_5 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.Out;
        if (test_5 == true)
        {
            Relay_SendMessageDisableEvent_3();
        }
    }

    void Relay_Toggle_5()
    {
       System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
       list.AddRange(Scripts);
       logic_uScriptAct_ToggleGameObject_Target_5 = list.ToArray();
        logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.Toggle(logic_uScriptAct_ToggleGameObject_Target_5, logic_uScriptAct_ToggleGameObject_DeactivateChildren_5);
        bool test_5 = logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_5.Out;
        if (test_5 == true)
        {
            Relay_SendMessageDisableEvent_3();
        }
    }

    /// <summary>
    /// When speech 7 ends, delay 14 starts, and speech 8 follows 3 s later.
    /// </summary>
    void Relay_FinishedPlaying_7()
    {
        Relay_In_14();
    }

    /// <summary>
    /// Plays 001.S from SoundEmitter. Its Out leads straight to delay 12 without waiting for the
    /// speech to end, while FinishedPlaying_7 later starts the separate 3 s branch.
    /// </summary>
    void Relay_In_7()
    {
        // Only bookkeeping. SoundEmitter is read fresh on each play, so a reassigned emitter is
        // used the next time.
        if ((SoundEmitter_previous != SoundEmitter)
             ||
                !m_RegisteredForEvents)
        {
            SoundEmitter_previous = SoundEmitter;
        }
        logic_uScriptAct_PlaySpeech_inPlayFrom_7 = SoundEmitter;
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7.In(logic_uScriptAct_PlaySpeech_inSpeechID_7, logic_uScriptAct_PlaySpeech_inPlayFrom_7, out logic_uScriptAct_PlaySpeech_SpeechDuration_7);
        bool test_7 = logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_7.Out;
        if (test_7 == true)
        {
            Relay_In_12();
        }
    }

    /// <summary>
    /// When speech 8 ends, delay 11 starts, and speech 10 follows 5 s later.
    /// </summary>
    void Relay_FinishedPlaying_8()
    {
        Relay_In_11();
    }

    /// <summary>
    /// No Out check follows this call. The chain continues only from FinishedPlaying_8.
    /// </summary>
    void Relay_In_8()
    {
        if ((SoundEmitter_previous != SoundEmitter)
             ||
                !m_RegisteredForEvents)
        {
            SoundEmitter_previous = SoundEmitter;
        }
        logic_uScriptAct_PlaySpeech_inPlayFrom_8 = SoundEmitter;
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_8.In(logic_uScriptAct_PlaySpeech_inSpeechID_8, logic_uScriptAct_PlaySpeech_inPlayFrom_8, out logic_uScriptAct_PlaySpeech_SpeechDuration_8);
    }

    /// <summary>
    /// Speech 9 ends the 2-second branch, and nothing follows it.
    /// </summary>
    void Relay_FinishedPlaying_9()
    {
    }

    /// <summary>
    /// Passes inPlayFrom_9, which no code here assigns, so it goes in as null. Speeches 10, 15, 16,
    /// 17 and 31 are called the same way.
    /// </summary>
    void Relay_In_9()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_9.In(logic_uScriptAct_PlaySpeech_inSpeechID_9, logic_uScriptAct_PlaySpeech_inPlayFrom_9, out logic_uScriptAct_PlaySpeech_SpeechDuration_9);
    }

    /// <summary>
    /// When speech 10 ends, speech 31 starts at once, with no delay.
    /// </summary>
    void Relay_FinishedPlaying_10()
    {
        Relay_In_31();
    }

    void Relay_In_10()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.In(logic_uScriptAct_PlaySpeech_inSpeechID_10, logic_uScriptAct_PlaySpeech_inPlayFrom_10, out logic_uScriptAct_PlaySpeech_SpeechDuration_10);
    }

    /// <summary>
    /// Starts the 5 s delay and turns on polling. If the node already reports AfterDelay true,
    /// speech 10 starts within this call. Otherwise Update calls Relay_DrivenDelay_11 each frame
    /// until the node reports the delay over.
    /// </summary>
    void Relay_In_11()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_11.In(logic_uScriptAct_Delay_Duration_11);
        logic_uScriptAct_Delay_DrivenDelay_11 = true;
        bool isTrueDelay_11 = (logic_uScriptAct_Delay_AfterDelay_11 == logic_uScriptAct_Delay_uScriptAct_Delay_11.AfterDelay);
        if (isTrueDelay_11 == true)
        {
            Relay_In_10();
        }
    }

    /// <summary>
    /// The node's return value becomes the polling flag, so polling stops once it returns false.
    /// Speech 10 starts only on a poll where both the return value and AfterDelay are true.
    /// </summary>
    void Relay_DrivenDelay_11()
    {
        logic_uScriptAct_Delay_DrivenDelay_11 = logic_uScriptAct_Delay_uScriptAct_Delay_11.DrivenDelay();
        bool isTrue_11 = (logic_uScriptAct_Delay_DrivenDelay_11 && logic_uScriptAct_Delay_uScriptAct_Delay_11.AfterDelay);
        if (isTrue_11 == true)
        {
            Relay_In_10();
        }
    }

    /// <summary>
    /// Same pattern as delay 11, with 2 s. It leads to speech 9 either at once or from a later
    /// Update poll.
    /// </summary>
    void Relay_In_12()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_12.In(logic_uScriptAct_Delay_Duration_12);
        logic_uScriptAct_Delay_DrivenDelay_12 = true;
        bool isTrueDelay_12 = (logic_uScriptAct_Delay_AfterDelay_12 == logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay);
        if (isTrueDelay_12 == true)
        {
            Relay_In_9();
        }
    }

    /// <summary>
    /// Polled from Update while its flag is set, and starts speech 9 when the delay reports it has
    /// ended.
    /// </summary>
    void Relay_DrivenDelay_12()
    {
        logic_uScriptAct_Delay_DrivenDelay_12 = logic_uScriptAct_Delay_uScriptAct_Delay_12.DrivenDelay();
        bool isTrue_12 = (logic_uScriptAct_Delay_DrivenDelay_12 && logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay);
        if (isTrue_12 == true)
        {
            Relay_In_9();
        }
    }

    /// <summary>
    /// Same pattern with 3 s. It leads to speech 8.
    /// </summary>
    void Relay_In_14()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_14.In(logic_uScriptAct_Delay_Duration_14);
        logic_uScriptAct_Delay_DrivenDelay_14 = true;
        bool isTrueDelay_14 = (logic_uScriptAct_Delay_AfterDelay_14 == logic_uScriptAct_Delay_uScriptAct_Delay_14.AfterDelay);
        if (isTrueDelay_14 == true)
        {
            Relay_In_8();
        }
    }

    /// <summary>
    /// Polled from Update, and starts speech 8 on the poll where the delay ends.
    /// </summary>
    void Relay_DrivenDelay_14()
    {
        logic_uScriptAct_Delay_DrivenDelay_14 = logic_uScriptAct_Delay_uScriptAct_Delay_14.DrivenDelay();
        bool isTrue_14 = (logic_uScriptAct_Delay_DrivenDelay_14 && logic_uScriptAct_Delay_uScriptAct_Delay_14.AfterDelay);
        if (isTrue_14 == true)
        {
            Relay_In_8();
        }
    }

    /// <summary>
    /// Speech 15's end starts speech 16.
    /// </summary>
    void Relay_FinishedPlaying_15()
    {
        Relay_In_16();
    }

    void Relay_In_15()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_15.In(logic_uScriptAct_PlaySpeech_inSpeechID_15, logic_uScriptAct_PlaySpeech_inPlayFrom_15, out logic_uScriptAct_PlaySpeech_SpeechDuration_15);
    }

    /// <summary>
    /// Speech 16's end starts speech 17.
    /// </summary>
    void Relay_FinishedPlaying_16()
    {
        Relay_In_17();
    }

    void Relay_In_16()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_16.In(logic_uScriptAct_PlaySpeech_inSpeechID_16, logic_uScriptAct_PlaySpeech_inPlayFrom_16, out logic_uScriptAct_PlaySpeech_SpeechDuration_16);
    }

    /// <summary>
    /// Speech 17's end reads the marker's position, which in turn moves the spawner.
    /// </summary>
    void Relay_FinishedPlaying_17()
    {
        Relay_In_22();
    }

    void Relay_In_17()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_17.In(logic_uScriptAct_PlaySpeech_inSpeechID_17, logic_uScriptAct_PlaySpeech_inPlayFrom_17, out logic_uScriptAct_PlaySpeech_SpeechDuration_17);
    }

    /// <summary>
    /// Reads SetPlayerHP at call time, so a changed value applies on the next trigger entry. With
    /// the default 101, the node is given 101. On Out, the cutscene is activated.
    /// </summary>
    void Relay_Set_18()
    {
        logic_uScriptAct_SetHP_inHP_18 = SetPlayerHP;
        logic_uScriptAct_SetHP_uScriptAct_SetHP_18.Set(logic_uScriptAct_SetHP_inHP_18);
        bool test_18 = logic_uScriptAct_SetHP_uScriptAct_SetHP_18.Out;
        if (test_18 == true)
        {
            Relay_Activate_36();
        }
    }

    /// <summary>
    /// Builds a one-element target list from AnimSoundParticleSpawner, where a null reference stays
    /// in the list as null. It then calls the node with the position in local_23 and AsOffset
    /// false.
    /// </summary>
    void Relay_In_21()
    {
        System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
        if ((AnimSoundParticleSpawner_previous != AnimSoundParticleSpawner)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawner_previous = AnimSoundParticleSpawner;
        }
        list.Add(AnimSoundParticleSpawner);
        logic_uScriptAct_SetGameObjectPosition_Target_21 = list.ToArray();
        logic_uScriptAct_SetGameObjectPosition_Position_21 = local_23_UnityEngine_Vector3;
        logic_uScriptAct_SetGameObjectPosition_uScriptAct_SetGameObjectPosition_21.In(logic_uScriptAct_SetGameObjectPosition_Target_21, logic_uScriptAct_SetGameObjectPosition_Position_21, logic_uScriptAct_SetGameObjectPosition_AsOffset_21);
    }

    /// <summary>
    /// Reads AnimSoundParticleSpawnerPos's world transform and keeps only the position. On Out, it
    /// moves the spawner there, so after 011.S ends the spawner sits at the marker's position.
    /// </summary>
    void Relay_In_22()
    {
        if ((AnimSoundParticleSpawnerPos_previous != AnimSoundParticleSpawnerPos)
             ||
                !m_RegisteredForEvents)
        {
            AnimSoundParticleSpawnerPos_previous = AnimSoundParticleSpawnerPos;
        }
        logic_uScriptAct_GetPositionAndRotation_Target_22 = AnimSoundParticleSpawnerPos;
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_22.In(logic_uScriptAct_GetPositionAndRotation_Target_22, logic_uScriptAct_GetPositionAndRotation_GetLocal_22, out logic_uScriptAct_GetPositionAndRotation_Position_22, out logic_uScriptAct_GetPositionAndRotation_Rotation_22, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_22, out logic_uScriptAct_GetPositionAndRotation_Forward_22, out logic_uScriptAct_GetPositionAndRotation_Up_22, out logic_uScriptAct_GetPositionAndRotation_Right_22);
        // Stored before the Out test, so local_23 holds the read position even when the chain
        // stops here.
        local_23_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_22;
        bool test_22 = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_22.Out;
        if (test_22 == true)
        {
            Relay_In_21();
        }
    }

    /// <summary>
    /// No Out check follows. Weapon deactivation ends the inventory branch.
    /// </summary>
    void Relay_Deactivate_25()
    {
        logic_uScriptAct_DeactivateAllWeapon_uScriptAct_DeactivateAllWeapon_25.Deactivate();
    }

    /// <summary>
    /// Shows message 26 and, on Out, shows message 27 directly after it.
    /// </summary>
    void Relay_In_26()
    {
        logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_26.In(logic_uScriptAct_DisplayMessage_inSpeechID_26, logic_uScriptAct_DisplayMessage_TargetWidget_26, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_26, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_26, logic_uScriptAct_DisplayMessage_Duration_26);
        bool test_26 = logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_26.Out;
        if (test_26 == true)
        {
            Relay_In_27();
        }
    }

    /// <summary>
    /// The offsets are assigned from local_28 on each call. For example, both the start and stop
    /// values become (0.3, 0, 0) as long as local_28 is unchanged.
    /// </summary>
    void Relay_In_27()
    {
        logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_27 = local_28_UnityEngine_Vector3;
        logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_27 = local_28_UnityEngine_Vector3;
        logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_27.In(logic_uScriptAct_DisplayMessage_inSpeechID_27, logic_uScriptAct_DisplayMessage_TargetWidget_27, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_27, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_27, logic_uScriptAct_DisplayMessage_Duration_27);
    }

    /// <summary>
    /// Starts the 0.5 s delay that follows cutscene activation. When it ends, speech 15 begins the
    /// 009.S, 010.S, 011.S run.
    /// </summary>
    void Relay_In_29()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_29.In(logic_uScriptAct_Delay_Duration_29);
        logic_uScriptAct_Delay_DrivenDelay_29 = true;
        bool isTrueDelay_29 = (logic_uScriptAct_Delay_AfterDelay_29 == logic_uScriptAct_Delay_uScriptAct_Delay_29.AfterDelay);
        if (isTrueDelay_29 == true)
        {
            Relay_In_15();
        }
    }

    /// <summary>
    /// Polled from Update, and starts speech 15 on the poll where the delay ends.
    /// </summary>
    void Relay_DrivenDelay_29()
    {
        logic_uScriptAct_Delay_DrivenDelay_29 = logic_uScriptAct_Delay_uScriptAct_Delay_29.DrivenDelay();
        bool isTrue_29 = (logic_uScriptAct_Delay_DrivenDelay_29 && logic_uScriptAct_Delay_uScriptAct_Delay_29.AfterDelay);
        if (isTrue_29 == true)
        {
            Relay_In_15();
        }
    }

    /// <summary>
    /// Each of the four bullet-time relays calls one node method with duration -1. Disable is the
    /// one called from the trigger entry.
    /// </summary>
    void Relay_Activate_30()
    {
        logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30.Activate(logic_uScriptAct_BulletTime_Duration_30);
    }

    void Relay_Deactivate_30()
    {
        logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30.Deactivate(logic_uScriptAct_BulletTime_Duration_30);
    }

    void Relay_Enable_30()
    {
        logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30.Enable(logic_uScriptAct_BulletTime_Duration_30);
    }

    void Relay_Disable_30()
    {
        logic_uScriptAct_BulletTime_uScriptAct_BulletTime_30.Disable(logic_uScriptAct_BulletTime_Duration_30);
    }

    void Relay_FinishedPlaying_31()
    {
        // When speech 31 (002.S) finishes, the 5-second delay 11 starts again and leads back to
        // speech 10 (003.S), whose end starts speech 31 at once. So 003.S and 002.S keep
        // alternating, with 5 s before each 003.S, for as long as each speech raises
        // FinishedPlaying. Delay 11 is the same instance that speech 8 uses.
        Relay_In_11();
    }

    /// <summary>
    /// Uses the same speech ID as speech 8, with no source assigned here.
    /// </summary>
    void Relay_In_31()
    {
        logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_31.In(logic_uScriptAct_PlaySpeech_inSpeechID_31, logic_uScriptAct_PlaySpeech_inPlayFrom_31, out logic_uScriptAct_PlaySpeech_SpeechDuration_31);
    }

    /// <summary>
    /// Forwards the inventory event to the weapon deactivation.
    /// </summary>
    void Relay_InventoryWasLoaded_32()
    {
        Relay_Deactivate_25();
    }

    /// <summary>
    /// The tween's end triggers nothing further.
    /// </summary>
    void Relay_Finished_34()
    {
    }

    /// <summary>
    /// Focus is read from Look at call time. The time comes from the field's default of 0.
    /// </summary>
    void Relay_In_34()
    {
        if ((Look_previous != Look)
             ||
                !m_RegisteredForEvents)
        {
            Look_previous = Look;
        }
        logic_uScriptAct_TweenLookAt_Focus_34 = Look;
        logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_34.In(logic_uScriptAct_TweenLookAt_Focus_34, logic_uScriptAct_TweenLookAt_time_34);
    }

    /// <summary>
    /// After the cutscene ends, the look tween starts first and then Scripts are turned off. That
    /// leads on, all within this call, to the disable event, the objective update and the start of
    /// speech 7.
    /// </summary>
    void Relay_FinishedPlaying_36()
    {
        Relay_In_34();
        Relay_TurnOff_5();
    }

    /// <summary>
    /// Out is checked right after Activate, so delay 29 and the 009.S run start as the cutscene
    /// begins, not when it ends. The post-cutscene steps wait for FinishedPlaying.
    /// </summary>
    void Relay_Activate_36()
    {
        if ((Animation_previous != Animation)
             ||
                !m_RegisteredForEvents)
        {
            Animation_previous = Animation;
        }
        logic_uScriptAct_CutsceneComplex_Animation_36 = Animation;
        logic_uScriptAct_CutsceneComplex_ClipName_36 = ClipName;
        logic_uScriptAct_CutsceneComplex_CameraReference_36 = CameraReference;
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.Activate(logic_uScriptAct_CutsceneComplex_Animation_36, logic_uScriptAct_CutsceneComplex_ClipName_36, logic_uScriptAct_CutsceneComplex_CameraReference_36, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_36);
        bool test_36 = logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.Out;
        if (test_36 == true)
        {
            Relay_In_29();
        }
    }

    /// <summary>
    /// Takes the same inputs as Activate and also starts delay 29 on Out, so this path begins the
    /// 009.S speech run too.
    /// </summary>
    void Relay_Deactivate_36()
    {
        if ((Animation_previous != Animation)
             ||
                !m_RegisteredForEvents)
        {
            Animation_previous = Animation;
        }
        logic_uScriptAct_CutsceneComplex_Animation_36 = Animation;
        logic_uScriptAct_CutsceneComplex_ClipName_36 = ClipName;
        logic_uScriptAct_CutsceneComplex_CameraReference_36 = CameraReference;
        logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.Deactivate(logic_uScriptAct_CutsceneComplex_Animation_36, logic_uScriptAct_CutsceneComplex_ClipName_36, logic_uScriptAct_CutsceneComplex_CameraReference_36, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_36);
        bool test_36 = logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_36.Out;
        if (test_36 == true)
        {
            Relay_In_29();
        }
    }
}
