/*
 * Runs a scripted encounter with three entry points. When the master object's start event fires,
 * RootGameObject is turned off. When something enters Trigger, RootGameObject is turned back on, a
 * cutscene plays on Animation, and a delay node polled from Update leads into a speech. When the
 * cutscene's FinishedPlaying event arrives, the camera-facing tween aims at Look, a battle is
 * forced to start, a timed message appears, the TurnOffAfterAnimation objects are switched off,
 * and SpawnAfterCutscene gets a one-shot. When the parent's battle ends, objectives are updated, a
 * small-weapon check branches, both branches lead to turning the parent off, and Script is turned
 * on. Listener attachment depends on SetParent running before Start, and on m_RegisteredForEvents,
 * which Start, OnEnable and OnDisable share.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
public class Script_AW00_04 : uScriptLogic
{
   /// <summary>
   /// Set by SetParent. SyncUnityHooks copies it into both owner connections, so it is both the
   /// object whose battle-state events are heard and the object Relay_TurnOff_6 switches off.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener = null;
   /// <summary>
   /// Is false until Start or OnEnable finishes, and false again after OnDisable. While false,
   /// every sync or register pass re-attaches listeners and refreshes the _previous records, even
   /// for objects that have not changed.
   /// </summary>
   private bool m_RegisteredForEvents = false;


      // owner Nodes
      private GameObject owner_Connection_2;
      /// <summary>
      /// Holds the same parent object, used as the single target of ToggleGameObject node 6 after
      /// the battle ends.
      /// </summary>
      private GameObject owner_Connection_16;
      
      // event optional Nodes
      private int event_UnityEngine_GameObject_TimesToTrigger_0 = (int) 0;
      /// <summary>
      /// Holds the GameObject carried by the most recent Trigger behavior event. Every Instance_On
      /// handler overwrites it before running its relay.
      /// </summary>
      private GameObject event_UnityEngine_GameObject_GameObject_0;
      /// <summary>
      /// Holds the combatant count from the latest battle start, update or end event on the parent.
      /// </summary>
      private int event_UnityEngine_GameObject_Combatants_5 = (int) 0;
      /// <summary>
      /// Holds the master object whose uScript_Global start events are heard. While
      /// uScript_MasterComponent.LatestMaster is null it stays null, and Update retries the lookup
      /// on the next frame.
      /// </summary>
      private GameObject event_UnityEngine_GameObject_Instance_25;
      
      // outputs
      private bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_3 = (bool) false;
      
      /// <summary>
      /// While true, Update calls Relay_DrivenDelay_7 every frame. Relay_In_7 sets it to true, and
      /// each poll replaces it with the delay node's DrivenDelay() result.
      /// </summary>
      private bool logic_uScriptAct_Delay_DrivenDelay_7 = false;
      
      // outputs
      private GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_10;
      /// <summary>
      /// Receives the speech node's out duration on every Relay_In_10 call.
      /// </summary>
      private float logic_uScriptAct_PlaySpeech_SpeechDuration_10 = (float) 0;
      
      // outputs
      private MessageManager.Widget logic_uScriptAct_DisplayMessage_TargetWidget_12;
      
      // outputs
      private bool logic_uScriptAct_IsWeaponAvailableBySize_Available_13 = (bool) false;
      private bool local_15_System_Boolean = (bool) false;
      
      // outputs
      private bool logic_uScriptCon_CompareBool_Bool_14 = (bool) false;
      
      // outputs
      private GameObject logic_uScriptAct_TweenLookAt_Focus_18;
      /// <summary>
      /// Passed as the tween time. Nothing in the class writes it, so it stays at its initial 0.
      /// </summary>
      private float logic_uScriptAct_TweenLookAt_time_18 = (float) 0;
      
      // outputs
      private GameObject logic_uScriptAct_CutsceneComplex_Animation_19;
      
      
      /// <summary>
      /// Passed to both Activate and Deactivate of the cutscene node.
      /// </summary>
      private bool logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_19 = (bool) false;
      
      
      /// <summary>
      /// Nodes 21, 26 and 28 pass false for this argument, while nodes 6 and 8 pass true.
      /// </summary>
      private bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_21 = (bool) false;
      
      
      private bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_26 = (bool) false;
      
      
      private bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_28 = (bool) false;
      /// <summary>
      /// Objective node 3 marks AW00_P_Obj4 as Finished when the parent's battle ends.
      /// </summary>
      private uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_3 = new uScriptAct_UpdateObjective( );
      private ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_3 = (ObjectiveDefs.ObjectivesAll) ObjectiveDefs.ObjectivesAll.AW00_P_Obj4;
      private ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_3 = (ObjectiveManager.ObjectiveState) ObjectiveManager.ObjectiveState.Finished;
      private bool logic_uScriptAct_UpdateObjective_Out_3 = true;
      /// <summary>
      /// Objective node 4 sets AW00_P_Obj5 to InProgress with its first helper activated. It is
      /// reached only when no small weapon is available.
      /// </summary>
      private uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_4 = new uScriptAct_UpdateObjective( );
      private ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_4 = (ObjectiveDefs.ObjectivesAll) ObjectiveDefs.ObjectivesAll.AW00_P_Obj5;
      private ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_4 = (ObjectiveManager.ObjectiveState) ObjectiveManager.ObjectiveState.InProgress;
      private bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_4 = (bool) true;
      private bool logic_uScriptAct_UpdateObjective_Out_4 = true;
      private uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6 = new uScriptAct_ToggleGameObject( );
      /// <summary>
      /// Each Relay_ method for node 6 replaces this array, so the value left here is just the
      /// target from the last call.
      /// </summary>
      private GameObject[] logic_uScriptAct_ToggleGameObject_Target_6 = new GameObject[] { };
      private bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_6 = (bool) true;
      private bool logic_uScriptAct_ToggleGameObject_Out_6 = true;
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_7 = new uScriptAct_Delay( );
      /// <summary>
      /// Given to the delay node's In each time Relay_In_7 starts the wait before the speech.
      /// </summary>
      private float logic_uScriptAct_Delay_Duration_7 = (float) 3;
      
      
      private bool logic_uScriptAct_Delay_Immediate_7 = (bool) true;
      private bool logic_uScriptAct_Delay_AfterDelay_7 = true;
      private uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8 = new uScriptAct_ToggleGameObject( );
      private GameObject[] logic_uScriptAct_ToggleGameObject_Target_8 = new GameObject[] { };
      private bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_8 = (bool) true;
      private bool logic_uScriptAct_ToggleGameObject_Out_8 = true;
      private uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10 = new uScriptAct_PlaySpeech( );
      /// <summary>
      /// Speech played once the delay after the cutscene has run out.
      /// </summary>
      private string logic_uScriptAct_PlaySpeech_inSpeechID_10 = "AWA00_006";
      
      private bool logic_uScriptAct_PlaySpeech_Out_10 = true;
      private uScriptAct_ForceStartBattle logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_11 = new uScriptAct_ForceStartBattle( );
      private bool logic_uScriptAct_ForceStartBattle_Out_11 = true;
      private uScriptAct_DisplayMessage logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_12 = new uScriptAct_DisplayMessage( );
      /// <summary>
      /// The message id, offsets and duration below are passed unchanged to the display node on
      /// every Relay_In_12 call.
      /// </summary>
      private string logic_uScriptAct_DisplayMessage_inSpeechID_12 = "AWA00_009.T";
      /// <summary>
      /// The start and stop offsets are identical, both (0, 0.05, 0), so the message uses one fixed
      /// relative offset for its whole 6-second duration.
      /// </summary>
      private Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_12 = new Vector3( 0.0f, 0.05f, 0.0f );
      private Vector3 logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_12 = new Vector3( 0.0f, 0.05f, 0.0f );
      private float logic_uScriptAct_DisplayMessage_Duration_12 = (float) 6;
      private bool logic_uScriptAct_DisplayMessage_Out_12 = true;
      private uScriptAct_IsWeaponAvailableBySize logic_uScriptAct_IsWeaponAvailableBySize_uScriptAct_IsWeaponAvailableBySize_13 = new uScriptAct_IsWeaponAvailableBySize( );
      /// <summary>
      /// The weapon check asks specifically about the Small size.
      /// </summary>
      private WeaponDefs.WeaponSize logic_uScriptAct_IsWeaponAvailableBySize_Size_13 = (WeaponDefs.WeaponSize) WeaponDefs.WeaponSize.Small;
      
      private bool logic_uScriptAct_IsWeaponAvailableBySize_Out_13 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_14 = new uScriptCon_CompareBool( );
      private bool logic_uScriptCon_CompareBool_True_14 = true;
      private bool logic_uScriptCon_CompareBool_False_14 = true;
      private uScriptAct_TweenLookAt logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18 = new uScriptAct_TweenLookAt( );
      
      private bool logic_uScriptAct_TweenLookAt_Out_18 = true;
      private uScriptAct_CutsceneComplex logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19 = new uScriptAct_CutsceneComplex( );
      /// <summary>
      /// Overwritten from m_ClipName each time the cutscene node is called, so this initial empty
      /// value is never what gets passed.
      /// </summary>
      private string logic_uScriptAct_CutsceneComplex_ClipName_19 = "";
      /// <summary>
      /// Set in the Inspector. It is copied into the cutscene node's camera-reference argument on
      /// each Activate or Deactivate call.
      /// </summary>
      public string CameraReference = "";
      private string logic_uScriptAct_CutsceneComplex_CameraReference_19 = "";
      private bool logic_uScriptAct_CutsceneComplex_Out_19 = true;
      private uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21 = new uScriptAct_ToggleGameObject( );
      private GameObject[] logic_uScriptAct_ToggleGameObject_Target_21 = new GameObject[] { };
      private bool logic_uScriptAct_ToggleGameObject_Out_21 = true;
      private uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26 = new uScriptAct_ToggleGameObject( );
      private GameObject[] logic_uScriptAct_ToggleGameObject_Target_26 = new GameObject[] { };
      private bool logic_uScriptAct_ToggleGameObject_Out_26 = true;
      private uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28 = new uScriptAct_ToggleGameObject( );
      private GameObject[] logic_uScriptAct_ToggleGameObject_Target_28 = new GameObject[] { };
      /// <summary>
      /// Objects switched off when the cutscene finishes. An empty array gives node 28 an empty
      /// target list, and its Out still decides whether the one-shot fires.
      /// </summary>
      public GameObject[] TurnOffAfterAnimation = new GameObject[] { };
      private bool logic_uScriptAct_ToggleGameObject_Out_28 = true;

      #pragma warning disable 414


      /// <summary>
      /// Trigger_previous records which object currently holds the Trigger handlers, so they can be
      /// removed from it when Trigger is reassigned.
      /// </summary>
      private GameObject Trigger_previous;
      /// <summary>
      /// Object whose behavior events start the sequence. Only its trigger-enter event leads
      /// anywhere.
      /// </summary>
      public GameObject Trigger;

private GameObject Script_previous;
/// <summary>
/// Turned on, with children handling set by DeactivateChildren_8 (true), after the parent's battle
/// ends.
/// </summary>
public GameObject Script;

private GameObject Look_previous;
/// <summary>
/// The look-at tween aims at this object after the cutscene finishes.
/// </summary>
public GameObject Look;

private GameObject RootGameObject_previous;
/// <summary>
/// Turned off when the master start event fires, and turned on again when Trigger is entered.
/// </summary>
public GameObject RootGameObject;

private GameObject SpawnAfterCutscene_previous;
/// <summary>
/// Must carry a TriggerSensor_Wrapper for the post-cutscene one-shot to fire.
/// </summary>
public GameObject SpawnAfterCutscene;

/// <summary>
/// Clip name handed to the cutscene node together with Animation and CameraReference.
/// </summary>
public string m_ClipName = string.Empty;

private GameObject Animation_previous;
/// <summary>
/// Object the cutscene node plays on. It is read at call time, not cached.
/// </summary>
public GameObject Animation;


      #pragma warning restore 414
      


public Script_AW00_04()
{
}


/// <summary>
/// Called only from Start. It attaches the master listeners, moves the Trigger handlers to the
/// current Trigger, refreshes every _previous record, and binds both owner connections to
/// parentGameObject with battle-state listeners. Each block is skipped when its object is unchanged
/// and the flag says listeners are already registered.
/// </summary>
void SyncUnityHooks()
{
   // The master start listeners are attached first, before any Trigger or battle listener.
   SyncEventListeners();


// The block runs on the first pass, after OnDisable, or when Trigger has been reassigned in the
// Inspector since the last pass.
if (Trigger != Trigger_previous || m_RegisteredForEvents == false)
{
   // Handlers are taken off the old Trigger first. That way a reassigned Trigger leaves no
   // handlers on the object it replaced, and re-registering the same Trigger does not stack a
   // second copy of each handler.
   if (null != Trigger_previous)
   {
      uScript_BehaviorCustom component_previous = (uScript_BehaviorCustom)Trigger_previous.GetComponent(typeof(uScript_BehaviorCustom));
      if (component_previous != null)
      {
            // Removing with a newly built delegate works because C# delegates compare equal when
            // they wrap the same method on the same instance.
            component_previous.OnMessageOn -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOn_0 );
            component_previous.OnMessageOff -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOff_0 );
            component_previous.OnMessageToggle -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageToggle_0 );
            component_previous.OnMessageOneShot -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOneShot_0 );
            component_previous.OnTriggerEnter -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerEnter_0 );
            component_previous.OnTriggerLeave -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerLeave_0 );
            component_previous.OnEnable -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnEnable_0 );
            component_previous.OnDisable -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnDisable_0 );
      }
   }

   // Recorded before attaching, so the next pass compares against the object that now holds the
   // handlers.
   Trigger_previous = Trigger;

   // UnityEngine.Object overloads ==, so a destroyed Trigger also counts as null and nothing is
   // attached to it.
   if (null != Trigger)
   {
      uScript_BehaviorCustom component = (uScript_BehaviorCustom)Trigger.GetComponent(typeof(uScript_BehaviorCustom));
      // If Trigger has no behavior component, one is added, so the events can be heard without
      // Trigger being set up beforehand.
      if (component == null)
      {
            component = (uScript_BehaviorCustom) Trigger.AddComponent(typeof(uScript_BehaviorCustom));
      }

      if (component != null)
      {
            // Pushed again on every attachment, so the component always carries this object's
            // value, not one it had before.
            component.TimesToTrigger = (int) event_UnityEngine_GameObject_TimesToTrigger_0;
      }
         // Looked up again for the subscriptions. Since a component was added above when none
         // existed, this lookup finds one in the normal case.
         uScript_BehaviorCustom component_current = (uScript_BehaviorCustom)Trigger.GetComponent(typeof(uScript_BehaviorCustom));
      if (component_current == null)
      {
            component_current = (uScript_BehaviorCustom) Trigger.AddComponent(typeof(uScript_BehaviorCustom));
      }

      if (component_current != null)
      {
            component_current.OnMessageOn +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOn_0 );
            component_current.OnMessageOff +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOff_0 );
            component_current.OnMessageToggle +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageToggle_0 );
            component_current.OnMessageOneShot +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOneShot_0 );
            component_current.OnTriggerEnter +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerEnter_0 );
            component_current.OnTriggerLeave +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerLeave_0 );
            component_current.OnEnable +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnEnable_0 );
            component_current.OnDisable +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnDisable_0 );
      }
   }
}

// For Script, Look, RootGameObject, SpawnAfterCutscene and Animation, the pass only records the
// current reference. No listener is attached to these objects.
if (Script != Script_previous || m_RegisteredForEvents == false)
{
   Script_previous = Script;
}

if (Look != Look_previous || m_RegisteredForEvents == false)
{
   Look_previous = Look;
}

if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
{
   RootGameObject_previous = RootGameObject;
}

if (SpawnAfterCutscene != SpawnAfterCutscene_previous || m_RegisteredForEvents == false)
{
   SpawnAfterCutscene_previous = SpawnAfterCutscene;
}

if (Animation != Animation_previous || m_RegisteredForEvents == false)
{
   Animation_previous = Animation;
}


   // Binds the owner from parentGameObject when none is bound yet or listeners are flagged as
   // unregistered. If SetParent has not run, the owner stays null and no battle listener is
   // attached; only Start calls this method, so SetParent has to come before Start.
   if (null == owner_Connection_2 || m_RegisteredForEvents == false)
   {
      owner_Connection_2 = parentGameObject;
      if (null != owner_Connection_2)
      {
            // Gets or adds the battle-state component on the parent, so battle start, update and
            // end reach the Instance_Battle handlers.
            uScript_OnBattleStateChanged component = (uScript_OnBattleStateChanged)owner_Connection_2.GetComponent(typeof(uScript_OnBattleStateChanged));
            if (component == null)
            {
               component = (uScript_OnBattleStateChanged) owner_Connection_2.AddComponent(typeof(uScript_OnBattleStateChanged));
            }
            if (component != null)
            {
                  component.BattleStart += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleStart_5 );
                  component.BattleUpdate += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleUpdate_5 );
                  component.BattleEnd += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleEnd_5 );
            }
      }
   }

   // The second owner takes the same parent reference and only serves as the toggle target for
   // node 6.
   if (null == owner_Connection_16 || m_RegisteredForEvents == false)
   {
      owner_Connection_16 = parentGameObject;
   }



}

/// <summary>
/// Called only from OnEnable. It has the same Trigger and _previous handling as SyncUnityHooks, but
/// it never reads parentGameObject. It only re-adds battle handlers to an owner that SyncUnityHooks
/// already bound.
/// </summary>
void RegisterForUnityHooks()
{
   SyncEventListeners();


if (Trigger != Trigger_previous || m_RegisteredForEvents == false)
{
   if (null != Trigger_previous)
   {
      uScript_BehaviorCustom component_previous = (uScript_BehaviorCustom)Trigger_previous.GetComponent(typeof(uScript_BehaviorCustom));
      if (component_previous != null)
      {
            component_previous.OnMessageOn -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOn_0 );
            component_previous.OnMessageOff -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOff_0 );
            component_previous.OnMessageToggle -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageToggle_0 );
            component_previous.OnMessageOneShot -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOneShot_0 );
            component_previous.OnTriggerEnter -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerEnter_0 );
            component_previous.OnTriggerLeave -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerLeave_0 );
            component_previous.OnEnable -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnEnable_0 );
            component_previous.OnDisable -=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnDisable_0 );
      }
   }

   Trigger_previous = Trigger;

   if (null != Trigger)
   {
      uScript_BehaviorCustom component = (uScript_BehaviorCustom)Trigger.GetComponent(typeof(uScript_BehaviorCustom));
      if (component == null)
      {
            component = (uScript_BehaviorCustom) Trigger.AddComponent(typeof(uScript_BehaviorCustom));
      }

      if (component != null)
      {
            component.TimesToTrigger = (int) event_UnityEngine_GameObject_TimesToTrigger_0;
      }
         uScript_BehaviorCustom component_current = (uScript_BehaviorCustom)Trigger.GetComponent(typeof(uScript_BehaviorCustom));
      if (component_current == null)
      {
            component_current = (uScript_BehaviorCustom) Trigger.AddComponent(typeof(uScript_BehaviorCustom));
      }

      if (component_current != null)
      {
            component_current.OnMessageOn +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOn_0 );
            component_current.OnMessageOff +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOff_0 );
            component_current.OnMessageToggle +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageToggle_0 );
            component_current.OnMessageOneShot +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOneShot_0 );
            component_current.OnTriggerEnter +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerEnter_0 );
            component_current.OnTriggerLeave +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerLeave_0 );
            component_current.OnEnable +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnEnable_0 );
            component_current.OnDisable +=  new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnDisable_0 );
      }
   }
}

if (Script != Script_previous || m_RegisteredForEvents == false)
{
   Script_previous = Script;
}

if (Look != Look_previous || m_RegisteredForEvents == false)
{
   Look_previous = Look;
}

if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
{
   RootGameObject_previous = RootGameObject;
}

if (SpawnAfterCutscene != SpawnAfterCutscene_previous || m_RegisteredForEvents == false)
{
   SpawnAfterCutscene_previous = SpawnAfterCutscene;
}

if (Animation != Animation_previous || m_RegisteredForEvents == false)
{
   Animation_previous = Animation;
}



   // Uses AND, unlike SyncUnityHooks. It re-attaches only when an owner exists and the flag is
   // false, as after OnDisable followed by OnEnable. If OnEnable runs before Start has bound the
   // owner, this block is skipped and SyncUnityHooks does the attachment.
   if (null != owner_Connection_2 && m_RegisteredForEvents == false)
   {
      uScript_OnBattleStateChanged component = (uScript_OnBattleStateChanged)owner_Connection_2.GetComponent(typeof(uScript_OnBattleStateChanged));
      if (component == null)
      {
         component = (uScript_OnBattleStateChanged) owner_Connection_2.AddComponent(typeof(uScript_OnBattleStateChanged));
      }
      if (component != null)
      {
            component.BattleStart += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleStart_5 );
            component.BattleUpdate += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleUpdate_5 );
            component.BattleEnd += new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleEnd_5 );
      }
   }



}

/// <summary>
/// Called from both hook passes and from Update every frame. Once a master is found and the flag is
/// true, it does nothing.
/// </summary>
void SyncEventListeners()
{

   // With the flag false, this re-attaches to the latest master even when one is already stored.
   // OnDisable removed the old handlers, so the new ones do not duplicate them.
   if (null == event_UnityEngine_GameObject_Instance_25 || m_RegisteredForEvents == false)
   {
      // Re-read from uScript_MasterComponent on each attempt, so a master that appears later is
      // picked up on a later frame.
      event_UnityEngine_GameObject_Instance_25 = uScript_MasterComponent.LatestMaster;
      if (null != event_UnityEngine_GameObject_Instance_25)
      {
            uScript_Global component = (uScript_Global)event_UnityEngine_GameObject_Instance_25.GetComponent(typeof(uScript_Global));
            if (component == null)
            {
               component = (uScript_Global) event_UnityEngine_GameObject_Instance_25.AddComponent(typeof(uScript_Global));
            }
            if (component != null)
            {
                  // The start handler turns RootGameObject off. The late-start handler leads to an
                  // empty relay.
                  component.uScriptStart += new uScript_Global.uScriptEventHandler( Instance_uScriptStart_25 );
                  component.uScriptLateStart += new uScript_Global.uScriptEventHandler( Instance_uScriptLateStart_25 );
            }
      }
   }

}

/// <summary>
/// Called only from OnDisable. It removes all three listener groups from the objects currently
/// referenced: Trigger itself rather than Trigger_previous, the bound owner and the stored master.
/// The references are kept, so the next pass with the flag cleared re-attaches to the same objects.
/// </summary>
void UnregisterEventListeners()
{
   if (null != Trigger)
   {
      uScript_BehaviorCustom component = (uScript_BehaviorCustom)Trigger.GetComponent(typeof(uScript_BehaviorCustom));
      // If the component was removed or never added, there is nothing to detach from and the step
      // is skipped.
      if (null != component)
      {
         component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOn_0 );
         component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOff_0 );
         component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageToggle_0 );
         component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnMessageOneShot_0 );
         component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerEnter_0 );
         component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnTriggerLeave_0 );
         component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnEnable_0 );
         component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler( Instance_OnDisable_0 );
      }
   }

   if (null != owner_Connection_2)
   {
      uScript_OnBattleStateChanged component = (uScript_OnBattleStateChanged)owner_Connection_2.GetComponent(typeof(uScript_OnBattleStateChanged));
      if (null != component)
      {
         component.BattleStart -= new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleStart_5 );
         component.BattleUpdate -= new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleUpdate_5 );
         component.BattleEnd -= new uScript_OnBattleStateChanged.uScriptEventHandler( Instance_BattleEnd_5 );
      }
   }

   if (null != event_UnityEngine_GameObject_Instance_25)
   {
      uScript_Global component = (uScript_Global)event_UnityEngine_GameObject_Instance_25.GetComponent(typeof(uScript_Global));
      if (null != component)
      {
         component.uScriptStart -= new uScript_Global.uScriptEventHandler( Instance_uScriptStart_25 );
         component.uScriptLateStart -= new uScript_Global.uScriptEventHandler( Instance_uScriptLateStart_25 );
      }
   }
}




   /// <summary>
   /// Stores the parent used for both owner connections and hands the same object to every action
   /// node. Start's SyncUnityHooks reads it, so it must have run by then.
   /// </summary>
   public override void SetParent(GameObject g) 

   { parentGameObject = (GameObject) g;
   
   logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_3.SetParent(g);

   logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_4.SetParent(g);
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.SetParent(g);
   
   logic_uScriptAct_Delay_uScriptAct_Delay_7.SetParent(g);
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.SetParent(g);
   
   logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.SetParent(g);
   
   logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_11.SetParent(g);
   
   logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_12.SetParent(g);
   
   
   logic_uScriptAct_IsWeaponAvailableBySize_uScriptAct_IsWeaponAvailableBySize_13.SetParent(g);
   
   
   logic_uScriptCon_CompareBool_uScriptCon_CompareBool_14.SetParent(g);
   
   logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18.SetParent(g);
   
   logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.SetParent(g);
   
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.SetParent(g);
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.SetParent(g);
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.SetParent(g);
   
   }
   /// <summary>
   /// Wires node output events to this object's handlers, and OnDestroy removes exactly the same
   /// set. Nodes 3, 4, 7, 11, 12, 13 and 14 get no wiring here, because their results are read from
   /// flags right after each call.
   /// </summary>
   public void Awake()
   {
      
      
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_8);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_8);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_8);
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_10);
      
      logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18.Finished += new uScriptAct_TweenLookAt.uScriptEventHandler(uScriptAct_TweenLookAt_Finished_18);
      // The cutscene node's FinishedPlaying event drives every post-cutscene step in
      // Relay_FinishedPlaying_19.
      logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.FinishedPlaying += new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_19);
      
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_28);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_28);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_28);
   }
   // Use this for initialization
   public void Start()
   {
      // The flag is set only after the sync. Every block inside tests it, and it has to be false
      // for the first attachment to be forced.
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   
   }
   
   public void OnEnable()
   {
      // With the flag false, the register pass re-attaches Trigger, master and existing-owner
      // listeners. Setting the flag afterwards stops later passes from repeating that work for
      // unchanged objects.
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
   }
   
   public void OnDisable()
   {
       // Clearing the flag makes the next Start or OnEnable pass re-attach everything, even to
       // objects that have not changed.
       UnregisterEventListeners();
       m_RegisteredForEvents = false;
   }
   
   // Update is called once per frame
   public void Update()
   { SyncEventListeners();

      // Advances the look-at tween each frame. The SyncEventListeners call before it does work
      // only while the master listener is missing or flagged unregistered.
      logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18.Update();
      // running delays
      if (logic_uScriptAct_Delay_DrivenDelay_7 == true)
      {
      // Polls the delay node only while Relay_In_7 has armed it and the last poll did not return
      // false.
      Relay_DrivenDelay_7();
      }
   }
   
   public void OnDestroy()
   {
      // Undoes the Awake wiring one-for-one. The Unity-side listeners are handled separately by
      // UnregisterEventListeners.
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_6);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_8);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_8);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_8);
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_10);
      
      logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18.Finished -= new uScriptAct_TweenLookAt.uScriptEventHandler(uScriptAct_TweenLookAt_Finished_18);
      logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.FinishedPlaying -= new uScriptAct_CutsceneComplex.uScriptEventHandler(uScriptAct_CutsceneComplex_FinishedPlaying_19);
      
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_21);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_26);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_28);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_28);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_28);
   }
   
   /// <summary>
   /// Each Instance_ handler copies its event payload into a field and then runs the matching
   /// Relay_. Of the eight behavior relays, only the one for OnTriggerEnter calls anything; the
   /// others are empty.
   /// </summary>
   void Instance_OnMessageOn_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnMessageOn_0();
   }
   
   void Instance_OnMessageOff_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnMessageOff_0();
   }
   
   void Instance_OnMessageToggle_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnMessageToggle_0();
   }
   
   void Instance_OnMessageOneShot_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnMessageOneShot_0();
   }
   
   /// <summary>
   /// Entering Trigger is the only behavior event that starts the cutscene chain.
   /// </summary>
   void Instance_OnTriggerEnter_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnTriggerEnter_0();
   }
   
   void Instance_OnTriggerLeave_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnTriggerLeave_0();
   }
   
   void Instance_OnEnable_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnEnable_0();
   }
   
   void Instance_OnDisable_0(object o, uScript_BehaviorCustom.BehaviorEventArgs e) 
   { event_UnityEngine_GameObject_GameObject_0 = (GameObject) e.GameObject; 
   Relay_OnDisable_0();
   }
   
   /// <summary>
   /// The battle handlers store the combatant count. Only battle end leads anywhere; the start and
   /// update relays are empty.
   /// </summary>
   void Instance_BattleStart_5(object o, uScript_OnBattleStateChanged.BattleEventArgs e) 
   { event_UnityEngine_GameObject_Combatants_5 = (int) e.Combatants; 
   Relay_BattleStart_5();
   }
   
   void Instance_BattleUpdate_5(object o, uScript_OnBattleStateChanged.BattleEventArgs e) 
   { event_UnityEngine_GameObject_Combatants_5 = (int) e.Combatants; 
   Relay_BattleUpdate_5();
   }
   
   void Instance_BattleEnd_5(object o, uScript_OnBattleStateChanged.BattleEventArgs e) 
   { event_UnityEngine_GameObject_Combatants_5 = (int) e.Combatants; 
   Relay_BattleEnd_5();
   }
   
   /// <summary>
   /// The master's start event leads to RootGameObject being turned off through node 26.
   /// </summary>
   void Instance_uScriptStart_25(object o, System.EventArgs e) 
   { 
   Relay_uScriptStart_25();
   }
   
   void Instance_uScriptLateStart_25(object o, System.EventArgs e) 
   { 
   Relay_uScriptLateStart_25();
   }
   
   /// <summary>
   /// These handlers forward node output events to Relay_ methods. Every one of those relays is
   /// empty except Relay_FinishedPlaying_19, which the cutscene node's event reaches.
   /// </summary>
   void uScriptAct_ToggleGameObject_OnOut_6(object o, System.EventArgs e)
   {
      Relay_OnOut_6();
   }
   
   void uScriptAct_ToggleGameObject_OffOut_6(object o, System.EventArgs e)
   {
      Relay_OffOut_6();
   }
   
   void uScriptAct_ToggleGameObject_ToggleOut_6(object o, System.EventArgs e)
   {
      Relay_ToggleOut_6();
   }
   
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
   void uScriptAct_PlaySpeech_FinishedPlaying_10(object o, System.EventArgs e)
   {
      Relay_FinishedPlaying_10();
   }
   
   void uScriptAct_TweenLookAt_Finished_18(object o, System.EventArgs e)
   {
      Relay_Finished_18();
   }
   void uScriptAct_CutsceneComplex_FinishedPlaying_19(object o, System.EventArgs e)
   {
      Relay_FinishedPlaying_19();
   }
   
   void uScriptAct_ToggleGameObject_OnOut_21(object o, System.EventArgs e)
   {
      Relay_OnOut_21();
   }
   
   void uScriptAct_ToggleGameObject_OffOut_21(object o, System.EventArgs e)
   {
      Relay_OffOut_21();
   }
   
   void uScriptAct_ToggleGameObject_ToggleOut_21(object o, System.EventArgs e)
   {
      Relay_ToggleOut_21();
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

   void Relay_OnMessageOn_0()
   {
   }
   
   void Relay_OnMessageOff_0()
   {
   }
   
   void Relay_OnMessageToggle_0()
   {
   }
   
   void Relay_OnMessageOneShot_0()
   {
   }
   
   /// <summary>
   /// Starts the chain: RootGameObject on through node 21, then the cutscene through node 19, then
   /// the delay and the speech.
   /// </summary>
   void Relay_OnTriggerEnter_0()
   {
      Relay_TurnOn_21();
   }
   
   void Relay_OnTriggerLeave_0()
   {
   }
   
   void Relay_OnEnable_0()
   {
   }
   
   void Relay_OnDisable_0()
   {
   }
   
   /// <summary>
   /// Marks AW00_P_Obj4 as Finished. The small-weapon check follows only when the node's Out is
   /// true after the call.
   /// </summary>
   void Relay_In_3()
   {
      logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_3.In(logic_uScriptAct_UpdateObjective_inObjectiveID_3, logic_uScriptAct_UpdateObjective_inState_3, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_3);
      bool test = (bool) logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_3.Out;
      if (test == true)
      {
         Relay_In_13();
      }
   }
   
   /// <summary>
   /// Reached only from Relay_In_14's False branch. It sets AW00_P_Obj5 to InProgress and, on Out,
   /// turns the parent off, just as the True branch does directly.
   /// </summary>
   void Relay_In_4()
   {
      logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_4.In(logic_uScriptAct_UpdateObjective_inObjectiveID_4, logic_uScriptAct_UpdateObjective_inState_4, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_4);
      bool test = (bool) logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_4.Out;
      if (test == true)
      {
         Relay_TurnOff_6();
      }
   }
   
   void Relay_BattleStart_5()
   {
   }
   
   void Relay_BattleUpdate_5()
   {
   }
   
   /// <summary>
   /// The whole objective chain runs first, possibly ending with the parent turned off, and only
   /// then is Script turned on.
   /// </summary>
   void Relay_BattleEnd_5()
   {
      Relay_In_3();
      Relay_TurnOn_8();
   }
   
   void Relay_OnOut_6()
   {
   }
   
   void Relay_OffOut_6()
   {
   }
   
   void Relay_ToggleOut_6()
   {
   }
   /// <summary>
   /// Rebuilds the target on each call as a one-element array holding owner_Connection_16. If that
   /// owner is null, the array still has one element, a null entry.
   /// </summary>
   void Relay_TurnOn_6()
   {
      logic_uScriptAct_ToggleGameObject_Target_6 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         list.Add(owner_Connection_16);
         }
         logic_uScriptAct_ToggleGameObject_Target_6 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.TurnOn(logic_uScriptAct_ToggleGameObject_Target_6, logic_uScriptAct_ToggleGameObject_DeactivateChildren_6);
   }
   
   /// <summary>
   /// Called from both compare branches. It switches the parent off with DeactivateChildren_6 set
   /// to true.
   /// </summary>
   void Relay_TurnOff_6()
   {
      logic_uScriptAct_ToggleGameObject_Target_6 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         list.Add(owner_Connection_16);
         }
         logic_uScriptAct_ToggleGameObject_Target_6 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.TurnOff(logic_uScriptAct_ToggleGameObject_Target_6, logic_uScriptAct_ToggleGameObject_DeactivateChildren_6);
   }
   void Relay_Toggle_6()
   {
      logic_uScriptAct_ToggleGameObject_Target_6 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         list.Add(owner_Connection_16);
         }
         logic_uScriptAct_ToggleGameObject_Target_6 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_6.Toggle(logic_uScriptAct_ToggleGameObject_Target_6, logic_uScriptAct_ToggleGameObject_DeactivateChildren_6);
   }
   
   /// <summary>
   /// Starts the wait with Duration_7 (3) and arms polling so Update calls Relay_DrivenDelay_7. The
   /// speech starts here only if the node already reports AfterDelay right after In.
   /// </summary>
   void Relay_In_7()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_7.In(logic_uScriptAct_Delay_Duration_7);
      logic_uScriptAct_Delay_DrivenDelay_7 = true;
      bool test = (bool) logic_uScriptAct_Delay_uScriptAct_Delay_7.AfterDelay;
      if (test == true)
      {
         Relay_In_10();
      }
   }
   
   /// <summary>
   /// Polling continues for as long as DrivenDelay() returns true; the first false clears the flag
   /// and stops Update from calling here. The speech starts on a poll where DrivenDelay() is true
   /// and AfterDelay is also set.
   /// </summary>
   void Relay_DrivenDelay_7()
   {
      logic_uScriptAct_Delay_DrivenDelay_7 = logic_uScriptAct_Delay_uScriptAct_Delay_7.DrivenDelay();
      if (logic_uScriptAct_Delay_DrivenDelay_7 == true && logic_uScriptAct_Delay_uScriptAct_Delay_7.AfterDelay)
      {
      Relay_In_10();
      }
   }
   
   void Relay_OnOut_8()
   {
   }
   
   void Relay_OffOut_8()
   {
   }
   
   void Relay_ToggleOut_8()
   {
   }
   /// <summary>
   /// Wraps Script in a one-element target array. The _previous update inside only records the
   /// reference and attaches nothing.
   /// </summary>
   void Relay_TurnOn_8()
   {
      logic_uScriptAct_ToggleGameObject_Target_8 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (Script != Script_previous || m_RegisteredForEvents == false)
         {
            Script_previous = Script;
         }
         list.Add(Script);
         }
         logic_uScriptAct_ToggleGameObject_Target_8 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.TurnOn(logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8);
   }
   
   void Relay_TurnOff_8()
   {
      logic_uScriptAct_ToggleGameObject_Target_8 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (Script != Script_previous || m_RegisteredForEvents == false)
         {
            Script_previous = Script;
         }
         list.Add(Script);
         }
         logic_uScriptAct_ToggleGameObject_Target_8 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.TurnOff(logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8);
   }
   void Relay_Toggle_8()
   {
      logic_uScriptAct_ToggleGameObject_Target_8 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (Script != Script_previous || m_RegisteredForEvents == false)
         {
            Script_previous = Script;
         }
         list.Add(Script);
         }
         logic_uScriptAct_ToggleGameObject_Target_8 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_8.Toggle(logic_uScriptAct_ToggleGameObject_Target_8, logic_uScriptAct_ToggleGameObject_DeactivateChildren_8);
   }
   
   void Relay_FinishedPlaying_10()
   {
   }
   
   /// <summary>
   /// Plays the fixed speech id with a null play-from object and receives the duration as an out
   /// value. Its FinishedPlaying relay is empty, so nothing follows the speech.
   /// </summary>
   void Relay_In_10()
   {
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_10.In(logic_uScriptAct_PlaySpeech_inSpeechID_10, logic_uScriptAct_PlaySpeech_inPlayFrom_10, out logic_uScriptAct_PlaySpeech_SpeechDuration_10);
   }
   
   /// <summary>
   /// Asks the battle node to force a battle start. The node exposes no flag here, so nothing is
   /// chained after it.
   /// </summary>
   void Relay_ForceStart_11()
   {
      logic_uScriptAct_ForceStartBattle_uScriptAct_ForceStartBattle_11.ForceStart();
   }
   
   /// <summary>
   /// Shows the fixed message id at the (0, 0.05, 0) offset for 6, with whatever TargetWidget
   /// currently holds.
   /// </summary>
   void Relay_In_12()
   {
      logic_uScriptAct_DisplayMessage_uScriptAct_DisplayMessage_12.In(logic_uScriptAct_DisplayMessage_inSpeechID_12, logic_uScriptAct_DisplayMessage_TargetWidget_12, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStart_12, logic_uScriptAct_DisplayMessage_RelativeScreenOffsetStop_12, logic_uScriptAct_DisplayMessage_Duration_12);
   }
   
   /// <summary>
   /// Asks whether a Small weapon is available. The answer goes through local_15_System_Boolean to
   /// the compare node, which runs only if this node's Out is true.
   /// </summary>
   void Relay_In_13()
   {
      logic_uScriptAct_IsWeaponAvailableBySize_uScriptAct_IsWeaponAvailableBySize_13.In(logic_uScriptAct_IsWeaponAvailableBySize_Size_13, out logic_uScriptAct_IsWeaponAvailableBySize_Available_13);
      local_15_System_Boolean = (bool) logic_uScriptAct_IsWeaponAvailableBySize_Available_13;
      bool test = (bool) logic_uScriptAct_IsWeaponAvailableBySize_uScriptAct_IsWeaponAvailableBySize_13.Out;
      if (test == true)
      {
         Relay_In_14();
      }
   }
   
   /// <summary>
   /// Both flags are read after In and tested separately, not with else. If both were true, the
   /// parent would be turned off first and then objective node 4 would run.
   /// </summary>
   void Relay_In_14()
   {
      logic_uScriptCon_CompareBool_Bool_14 = (bool) local_15_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_14.In(logic_uScriptCon_CompareBool_Bool_14);
      bool true_test = (bool) logic_uScriptCon_CompareBool_uScriptCon_CompareBool_14.True;
      bool false_test = (bool) logic_uScriptCon_CompareBool_uScriptCon_CompareBool_14.False;
      if (true_test == true)
      {
         Relay_TurnOff_6();
      }
      if (false_test == true)
      {
         Relay_In_4();
      }
   }
   
   void Relay_Finished_18()
   {
   }
   
   /// <summary>
   /// Copies Look into the focus field at call time and starts the tween. Update advances it on
   /// later frames, and its Finished relay is empty.
   /// </summary>
   void Relay_In_18()
   {
      if (Look != Look_previous || m_RegisteredForEvents == false)
      {
         Look_previous = Look;
      }
      logic_uScriptAct_TweenLookAt_Focus_18 = (GameObject) Look;
      logic_uScriptAct_TweenLookAt_uScriptAct_TweenLookAt_18.In(logic_uScriptAct_TweenLookAt_Focus_18, logic_uScriptAct_TweenLookAt_time_18);
   }
   
   /// <summary>
   /// Runs in a fixed order: tween toward Look, force the battle start, show the message, then
   /// switch off TurnOffAfterAnimation, which can fire the one-shot on SpawnAfterCutscene.
   /// </summary>
   void Relay_FinishedPlaying_19()
   {
      Relay_In_18();
      Relay_ForceStart_11();
      Relay_In_12();
      Relay_TurnOff_28();
   }
   
   /// <summary>
   /// Reads Animation, m_ClipName and CameraReference when called, so Inspector changes made before
   /// Trigger is entered are used. An Out result starts the delay that leads to the speech.
   /// </summary>
   void Relay_Activate_19()
   {
      if (Animation != Animation_previous || m_RegisteredForEvents == false)
      {
         Animation_previous = Animation;
      }
      logic_uScriptAct_CutsceneComplex_Animation_19 = (GameObject) Animation;
      logic_uScriptAct_CutsceneComplex_ClipName_19 = (string) m_ClipName;
      logic_uScriptAct_CutsceneComplex_CameraReference_19 = (string) CameraReference;
      logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.Activate(logic_uScriptAct_CutsceneComplex_Animation_19, logic_uScriptAct_CutsceneComplex_ClipName_19, logic_uScriptAct_CutsceneComplex_CameraReference_19, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_19);
      bool test = (bool) logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.Out;
      if (test == true)
      {
         Relay_In_7();
      }
   }
   
   /// <summary>
   /// Takes the same inputs as Relay_Activate_19 but calls the node's Deactivate. An Out result
   /// also starts the speech delay.
   /// </summary>
   void Relay_Deactivate_19()
   {
      if (Animation != Animation_previous || m_RegisteredForEvents == false)
      {
         Animation_previous = Animation;
      }
      logic_uScriptAct_CutsceneComplex_Animation_19 = (GameObject) Animation;
      logic_uScriptAct_CutsceneComplex_ClipName_19 = (string) m_ClipName;
      logic_uScriptAct_CutsceneComplex_CameraReference_19 = (string) CameraReference;
      logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.Deactivate(logic_uScriptAct_CutsceneComplex_Animation_19, logic_uScriptAct_CutsceneComplex_ClipName_19, logic_uScriptAct_CutsceneComplex_CameraReference_19, logic_uScriptAct_CutsceneComplex_HandleFadeOutInAnimation_19);
      bool test = (bool) logic_uScriptAct_CutsceneComplex_uScriptAct_CutsceneComplex_19.Out;
      if (test == true)
      {
         Relay_In_7();
      }
   }
   
   void Relay_OnOut_21()
   {
   }
   
   void Relay_OffOut_21()
   {
   }
   
   void Relay_ToggleOut_21()
   {
   }
   /// <summary>
   /// Turns RootGameObject on with DeactivateChildren_21 (false) and, if node 21 reports Out,
   /// activates the cutscene. Relay_TurnOff_21 and Relay_Toggle_21 below chain into the cutscene
   /// the same way.
   /// </summary>
   void Relay_TurnOn_21()
   {
      logic_uScriptAct_ToggleGameObject_Target_21 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_21 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.TurnOn(logic_uScriptAct_ToggleGameObject_Target_21, logic_uScriptAct_ToggleGameObject_DeactivateChildren_21);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.Out;
         if (test == true)
         {
            Relay_Activate_19();
         }
      }
   }
   
   void Relay_TurnOff_21()
   {
      logic_uScriptAct_ToggleGameObject_Target_21 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_21 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.TurnOff(logic_uScriptAct_ToggleGameObject_Target_21, logic_uScriptAct_ToggleGameObject_DeactivateChildren_21);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.Out;
         if (test == true)
         {
            Relay_Activate_19();
         }
      }
   }
   void Relay_Toggle_21()
   {
      logic_uScriptAct_ToggleGameObject_Target_21 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_21 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.Toggle(logic_uScriptAct_ToggleGameObject_Target_21, logic_uScriptAct_ToggleGameObject_DeactivateChildren_21);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_21.Out;
         if (test == true)
         {
            Relay_Activate_19();
         }
      }
   }
   
   /// <summary>
   /// The master start event drives RootGameObject off through node 26, ahead of the trigger
   /// turning it back on.
   /// </summary>
   void Relay_uScriptStart_25()
   {
      Relay_TurnOff_26();
   }
   
   void Relay_uScriptLateStart_25()
   {
   }
   
   void Relay_OnOut_26()
   {
   }
   
   void Relay_OffOut_26()
   {
   }
   
   void Relay_ToggleOut_26()
   {
   }
   void Relay_TurnOn_26()
   {
      logic_uScriptAct_ToggleGameObject_Target_26 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_26 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.TurnOn(logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26);
   }
   
   /// <summary>
   /// Targets RootGameObject as a one-element array rebuilt on each call. Node 26 has no follow-up,
   /// since all its output relays are empty.
   /// </summary>
   void Relay_TurnOff_26()
   {
      logic_uScriptAct_ToggleGameObject_Target_26 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_26 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.TurnOff(logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26);
   }
   void Relay_Toggle_26()
   {
      logic_uScriptAct_ToggleGameObject_Target_26 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
         {
         if (RootGameObject != RootGameObject_previous || m_RegisteredForEvents == false)
         {
            RootGameObject_previous = RootGameObject;
         }
         list.Add(RootGameObject);
         }
         logic_uScriptAct_ToggleGameObject_Target_26 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_26.Toggle(logic_uScriptAct_ToggleGameObject_Target_26, logic_uScriptAct_ToggleGameObject_DeactivateChildren_26);
   }
   
   /// <summary>
   /// Calls DoOneShot on SpawnAfterCutscene's TriggerSensor_Wrapper. If no such component is found,
   /// the call is skipped and nothing else happens; SpawnAfterCutscene itself is expected to be
   /// assigned.
   /// </summary>
   void Relay_DoOneShot_27()
   {
      TriggerSensor_Wrapper instance;
      instance = null; // Set to null first so that it is guaranteed to be null if the lookup fails
      {
         TriggerSensor_Wrapper component = SpawnAfterCutscene.GetComponent<TriggerSensor_Wrapper>();
         if (null != component)
         {
            instance = (TriggerSensor_Wrapper) component;
         }
      }
      if (null != instance )
      {
         instance.DoOneShot();
      }
   }
   
   void Relay_OnOut_28()
   {
   }
   
   void Relay_OffOut_28()
   {
   }
   
   void Relay_ToggleOut_28()
   {
   }
   void Relay_TurnOn_28()
   {
      logic_uScriptAct_ToggleGameObject_Target_28 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();

         // AddRange copies the elements of TurnOffAfterAnimation at call time, so later edits to
         // that array do not change a target that was already passed.
         list.AddRange(TurnOffAfterAnimation);

         logic_uScriptAct_ToggleGameObject_Target_28 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.TurnOn(logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.Out;
         if (test == true)
         {
            Relay_DoOneShot_27();
         }
      }
   }
   
   /// <summary>
   /// Called once per finished cutscene. It switches off every TurnOffAfterAnimation entry with
   /// DeactivateChildren_28 (false), then fires the one-shot if node 28 reports Out.
   /// </summary>
   void Relay_TurnOff_28()
   {
      logic_uScriptAct_ToggleGameObject_Target_28 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();

         list.AddRange(TurnOffAfterAnimation);

         logic_uScriptAct_ToggleGameObject_Target_28 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.TurnOff(logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.Out;
         if (test == true)
         {
            Relay_DoOneShot_27();
         }
      }
   }
   /// <summary>
   /// Same copy-and-chain pattern as TurnOff_28, but it toggles each entry instead. The one-shot
   /// still depends only on node 28's Out.
   /// </summary>
   void Relay_Toggle_28()
   {
      logic_uScriptAct_ToggleGameObject_Target_28 = new GameObject[]{};
      {
         System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();

         list.AddRange(TurnOffAfterAnimation);

         logic_uScriptAct_ToggleGameObject_Target_28 = list.ToArray();
      }
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.Toggle(logic_uScriptAct_ToggleGameObject_Target_28, logic_uScriptAct_ToggleGameObject_DeactivateChildren_28);
      {
         bool test = (bool) logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_28.Out;
         if (test == true)
         {
            Relay_DoOneShot_27();
         }
      }
   }
}
