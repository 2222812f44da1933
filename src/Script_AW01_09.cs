//uScript Generated Code
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Runs a level script as a chain of graph nodes driven by Unity callbacks and by events from two
/// scene objects. When the Turret object is destroyed, objective Obj7 is marked finished. After a
/// delay a speech line plays, and when it ends the NewZombies object is turned on. Delayed behavior
/// events then go to Door, after which objective Obj8 becomes in progress and the Script_Slo_Mo
/// object is turned on. Separately, the first On or Toggle message from DummyDoor turns on Spawner,
/// guarded by a local flag. Hooks on Turret and DummyDoor follow reassignment of those fields
/// through the paired *_previous fields and m_RegisteredForEvents.
/// </summary>
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.Serializable]
public class Script_AW01_09 : uScriptLogic
{
    /// <summary>
    /// Owner passed in through SetParent and handed on to every node instance.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// False until OnEnable or Start has hooked the scene objects, and false again after OnDisable.
    /// While it is false, every "changed or not registered" check in the hook and relay methods
    /// passes, so listeners are removed and added again even if the object did not change.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    
    
       // External Variables
      public GameObject Door = default(GameObject);
      /// <summary>
      /// Each *_previous field holds the object that was last hooked or used for the public field
      /// beside it. Comparing the two detects when the inspector or other code has swapped the
      /// object, so listeners can be moved off the old one.
      /// </summary>
      private GameObject Door_previous = default(GameObject);
      public GameObject DummyDoor = default(GameObject);
      private GameObject DummyDoor_previous = default(GameObject);
      /// <summary>
      /// Guard for the spawner path. It starts false, Relay_In_15 lets the chain continue only
      /// while it is false, and Relay_True_16 sets it to true. As a result, DummyDoor can turn on
      /// Spawner only once.
      /// </summary>
      private bool local_door_opened_System_Boolean;
      public GameObject NewZombies = default(GameObject);
      private GameObject NewZombies_previous = default(GameObject);
      public GameObject Script_Slo_Mo = default(GameObject);
      private GameObject Script_Slo_Mo_previous = default(GameObject);
      public GameObject Spawner = default(GameObject);
      private GameObject Spawner_previous = default(GameObject);
      public GameObject Turret = default(GameObject);
      private GameObject Turret_previous = default(GameObject);
      // External Values
   ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_0 = ObjectiveDefs.ObjectivesAll.AW01_P_Obj7;
   /// <summary>
   /// Together with the objective ID just above, these are node 0's fixed inputs: the objective is
   /// set to Finished without activating its first helper. Node 1's inputs that follow set Obj8 to
   /// InProgress with the helper flag on.
   /// </summary>
   ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_0 = ObjectiveManager.ObjectiveState.Finished;
   bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_0 = (bool)false;
   ObjectiveDefs.ObjectivesAll logic_uScriptAct_UpdateObjective_inObjectiveID_1 = ObjectiveDefs.ObjectivesAll.AW01_P_Obj8;
   ObjectiveManager.ObjectiveState logic_uScriptAct_UpdateObjective_inState_1 = ObjectiveManager.ObjectiveState.InProgress;
   bool logic_uScriptAct_UpdateObjective_inActivateFirstHelper_1 = (bool)true;
   GameObject logic_uScriptAct_PlaySpeech_inPlayFrom_3 = null;
   /// <summary>
   /// Speech identifier handed to node 3's In. The duration field after it receives the out value
   /// from that call.
   /// </summary>
   string logic_uScriptAct_PlaySpeech_inSpeechID_3 = "AWA01_010.W";
   float logic_uScriptAct_PlaySpeech_SpeechDuration_3 = (float)0;
   /// <summary>
   /// Target arrays such as this one start empty and are replaced with a fresh one-element array by
   /// the relay method just before each node call.
   /// </summary>
   GameObject[] logic_uScriptAct_ToggleGameObject_Target_4 = new GameObject[] {};
   bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_4 = (bool)true;
   /// <summary>
   /// Receives the damage type from the most recent hit or destroy event on Turret.
   /// </summary>
   string event_UnityEngine_GameObject_DamageType_12 = "";
   GameObject[] logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = new GameObject[] {};
   bool logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6 = (bool)true;
   GameObject[] logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = new GameObject[] {};
   bool logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8 = (bool)true;
   /// <summary>
   /// Fixed Duration values for the three delay nodes: 2 for node 9 (before the speech), 1 for node
   /// 10 (before the door Enable event) and 0.1 for node 11 (before the door On event).
   /// </summary>
   float logic_uScriptAct_Delay_Duration_9 = (float)2;
   bool logic_uScriptAct_Delay_Immediate_9 = (bool)true;
   bool logic_uScriptAct_Delay_AfterDelay_9 = true;
   float logic_uScriptAct_Delay_Duration_10 = (float)1;
   bool logic_uScriptAct_Delay_Immediate_10 = (bool)true;
   bool logic_uScriptAct_Delay_AfterDelay_10 = true;
   float logic_uScriptAct_Delay_Duration_11 = (float)0.1;
   bool logic_uScriptAct_Delay_Immediate_11 = (bool)true;
   bool logic_uScriptAct_Delay_AfterDelay_11 = true;
   /// <summary>
   /// Copied onto DummyDoor's behavior component as TimesToTrigger each time the door is hooked.
   /// </summary>
   int event_UnityEngine_GameObject_TimesToTrigger_13 = (int)0;
   /// <summary>
   /// Receives the GameObject carried by the most recent DummyDoor behavior event.
   /// </summary>
   GameObject event_UnityEngine_GameObject_GameObject_13 = (GameObject)null;
   bool logic_uScriptCon_CompareBool_True_15 = (bool)true;
   bool logic_uScriptCon_CompareBool_False_15 = (bool)true;
   /// <summary>
   /// Refreshed from local_door_opened_System_Boolean right before each comparison in Relay_In_15,
   /// so this initial false value is never the one compared.
   /// </summary>
   bool logic_uScriptCon_CompareBool_Bool_15 = (bool)false;
   /// <summary>
   /// Out target for node 16's True/False calls. Its value is copied into the door flag immediately
   /// afterward.
   /// </summary>
   bool logic_uScriptAct_SetBool_Target_16 = (bool)false;
   GameObject[] logic_uScriptAct_ToggleGameObject_Target_18 = new GameObject[] {};
   bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_18 = (bool)true;
   GameObject[] logic_uScriptAct_ToggleGameObject_Target_41 = new GameObject[] {};
   bool logic_uScriptAct_ToggleGameObject_DeactivateChildren_41 = (bool)true;
      /// <summary>
      /// One node object per graph node, each reused for every pass through that node. The delay
      /// nodes depend on this because In starts a delay and later DrivenDelay calls continue it on
      /// the same instance.
      /// </summary>
      uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0 = new uScriptAct_UpdateObjective();
      bool logic_uScriptAct_UpdateObjective_Out_0 = true;
      
      
      uScriptAct_UpdateObjective logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_1 = new uScriptAct_UpdateObjective();
      bool logic_uScriptAct_UpdateObjective_Out_1 = true;
      
      
      uScriptAct_PlaySpeech logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_3 = new uScriptAct_PlaySpeech();
      bool logic_uScriptAct_PlaySpeech_Out_3 = true;
      
      
      uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4 = new uScriptAct_ToggleGameObject();
      bool logic_uScriptAct_ToggleGameObject_Out_4 = true;
      
      
      uScriptAct_SendBehaviorEventToTarget logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6 = new uScriptAct_SendBehaviorEventToTarget();
      bool logic_uScriptAct_SendBehaviorEventToTarget_Out_6 = true;
      
      
      uScriptAct_SendBehaviorEventToTarget logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8 = new uScriptAct_SendBehaviorEventToTarget();
      bool logic_uScriptAct_SendBehaviorEventToTarget_Out_8 = true;
      
      
      uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_9 = new uScriptAct_Delay();
      /// <summary>
      /// True while Update must keep calling Relay_DrivenDelay_9. It is set by Relay_In_9 and then
      /// replaced by each DrivenDelay result, so polling stops once the node returns false.
      /// </summary>
      bool logic_uScriptAct_Delay_DrivenDelay_9 = false;
      
      
      uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_10 = new uScriptAct_Delay();
      bool logic_uScriptAct_Delay_DrivenDelay_10 = false;
      
      
      uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_11 = new uScriptAct_Delay();
      bool logic_uScriptAct_Delay_DrivenDelay_11 = false;
      
      
      uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_15 = new uScriptCon_CompareBool();
      
      
      uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_16 = new uScriptAct_SetBool();
      bool logic_uScriptAct_SetBool_Out_16 = true;
      bool logic_uScriptAct_SetBool_SetTrue_16 = true;
      bool logic_uScriptAct_SetBool_SetFalse_16 = true;
      
      
      uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18 = new uScriptAct_ToggleGameObject();
      bool logic_uScriptAct_ToggleGameObject_Out_18 = true;
      
      
      uScriptAct_ToggleGameObject logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41 = new uScriptAct_ToggleGameObject();
      bool logic_uScriptAct_ToggleGameObject_Out_41 = true;
      
      
      
      /// <summary>
      /// Called from Start. It compares each scene-object field with its *_previous copy and
      /// rehooks only the objects that changed, unless m_RegisteredForEvents is false. In that case
      /// all of them are rehooked.
      /// </summary>
      private void SyncUnityHooks()
      {
         SyncEventListeners();
         
         // Example: Turret is reassigned from A to B while enabled. The handlers are removed from
         // A's component, Turret_previous becomes B, and the handlers are added to B's component.
         if (Turret_previous != Turret || !m_RegisteredForEvents)
         {
            // Removes the handlers from the old object first, so a rehook of the same object
            // cannot leave two subscriptions.
            if (null != Turret_previous)
            {
               uScript_OnHitOrDestroyed component = Turret_previous.GetComponent<uScript_OnHitOrDestroyed>();
               if (null != component)
               {
                  component.DamageEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DamageEvent_12);
                  component.DestroyedEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DestroyedEvent_12);
               }
            }
            
            Turret_previous = Turret;
            if (null != Turret)
            {
               uScript_OnHitOrDestroyed component = Turret.GetComponent<uScript_OnHitOrDestroyed>();
               if (null == component)
               {
                  // Adds the hit/destroy component when it is missing, so the two events always
                  // exist to subscribe to on a non-null Turret.
                  component = (uScript_OnHitOrDestroyed)Turret.AddComponent<uScript_OnHitOrDestroyed>();
               }
               
               if (null != component)
               {
                  component.DamageEvent += new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DamageEvent_12);
                  component.DestroyedEvent += new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DestroyedEvent_12);
               }
            }
         }
         // Script_Slo_Mo, Door, Spawner and NewZombies carry no listeners. For these, the check
         // only keeps the *_previous copy current.
         if (Script_Slo_Mo_previous != Script_Slo_Mo || !m_RegisteredForEvents)
         {
            Script_Slo_Mo_previous = Script_Slo_Mo;
         }
         if (Door_previous != Door || !m_RegisteredForEvents)
         {
            Door_previous = Door;
         }
         // DummyDoor is handled like Turret, but with eight behavior events routed to the
         // Instance_*_13 handlers.
         if (DummyDoor_previous != DummyDoor || !m_RegisteredForEvents)
         {
            if (null != DummyDoor_previous)
            {
               uScript_BehaviorCustom component = DummyDoor_previous.GetComponent<uScript_BehaviorCustom>();
               if (null != component)
               {
                  component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_13);
                  component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_13);
                  component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_13);
                  component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_13);
                  component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_13);
                  component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_13);
                  component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_13);
                  component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_13);
               }
            }
            
            DummyDoor_previous = DummyDoor;
            if (null != DummyDoor)
            {
               uScript_BehaviorCustom component = DummyDoor.GetComponent<uScript_BehaviorCustom>();
               if (null == component)
               {
                  component = (uScript_BehaviorCustom)DummyDoor.AddComponent<uScript_BehaviorCustom>();
               }
               
               if (null != component)
               {
                  // The trigger count is written before the handlers are attached.
                  component.TimesToTrigger = event_UnityEngine_GameObject_TimesToTrigger_13;
               }
            }
            // The second lookup finds the component that the block above found or added, so the
            // handlers attach to the same component.
            if (null != DummyDoor)
            {
               uScript_BehaviorCustom component = DummyDoor.GetComponent<uScript_BehaviorCustom>();
               if (null == component)
               {
                  component = (uScript_BehaviorCustom)DummyDoor.AddComponent<uScript_BehaviorCustom>();
               }
               
               if (null != component)
               {
                  component.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_13);
                  component.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_13);
                  component.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_13);
                  component.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_13);
                  component.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_13);
                  component.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_13);
                  component.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_13);
                  component.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_13);
               }
            }
         }
         if (Spawner_previous != Spawner || !m_RegisteredForEvents)
         {
            Spawner_previous = Spawner;
         }
         if (NewZombies_previous != NewZombies || !m_RegisteredForEvents)
         {
            NewZombies_previous = NewZombies;
         }
      }
      
      /// <summary>
      /// Called from OnEnable, with the same steps as SyncUnityHooks. In Unity, OnEnable runs
      /// before Start. So on the first frame this method subscribes while m_RegisteredForEvents is
      /// false, OnEnable then sets the flag, and the later SyncUnityHooks in Start finds nothing
      /// changed and adds no second subscription.
      /// </summary>
      private void RegisterForUnityHooks()
      {
         SyncEventListeners();
         
         if (Turret_previous != Turret || !m_RegisteredForEvents)
         {
            if (null != Turret_previous)
            {
               uScript_OnHitOrDestroyed component = Turret_previous.GetComponent<uScript_OnHitOrDestroyed>();
               if (null != component)
               {
                  component.DamageEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DamageEvent_12);
                  component.DestroyedEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DestroyedEvent_12);
               }
            }
            
            Turret_previous = Turret;
            if (null != Turret)
            {
               uScript_OnHitOrDestroyed component = Turret.GetComponent<uScript_OnHitOrDestroyed>();
               if (null == component)
               {
                  component = (uScript_OnHitOrDestroyed)Turret.AddComponent<uScript_OnHitOrDestroyed>();
               }
               
               if (null != component)
               {
                  component.DamageEvent += new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DamageEvent_12);
                  component.DestroyedEvent += new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DestroyedEvent_12);
               }
            }
         }
         if (Script_Slo_Mo_previous != Script_Slo_Mo || !m_RegisteredForEvents)
         {
            Script_Slo_Mo_previous = Script_Slo_Mo;
         }
         if (Door_previous != Door || !m_RegisteredForEvents)
         {
            Door_previous = Door;
         }
         if (DummyDoor_previous != DummyDoor || !m_RegisteredForEvents)
         {
            if (null != DummyDoor_previous)
            {
               uScript_BehaviorCustom component = DummyDoor_previous.GetComponent<uScript_BehaviorCustom>();
               if (null != component)
               {
                  component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_13);
                  component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_13);
                  component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_13);
                  component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_13);
                  component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_13);
                  component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_13);
                  component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_13);
                  component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_13);
               }
            }
            
            DummyDoor_previous = DummyDoor;
            if (null != DummyDoor)
            {
               uScript_BehaviorCustom component = DummyDoor.GetComponent<uScript_BehaviorCustom>();
               if (null == component)
               {
                  component = (uScript_BehaviorCustom)DummyDoor.AddComponent<uScript_BehaviorCustom>();
               }
               
               if (null != component)
               {
                  component.TimesToTrigger = event_UnityEngine_GameObject_TimesToTrigger_13;
               }
            }
            if (null != DummyDoor)
            {
               uScript_BehaviorCustom component = DummyDoor.GetComponent<uScript_BehaviorCustom>();
               if (null == component)
               {
                  component = (uScript_BehaviorCustom)DummyDoor.AddComponent<uScript_BehaviorCustom>();
               }
               
               if (null != component)
               {
                  component.OnMessageOn += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_13);
                  component.OnMessageOff += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_13);
                  component.OnMessageToggle += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_13);
                  component.OnMessageOneShot += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_13);
                  component.OnTriggerEnter += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_13);
                  component.OnTriggerLeave += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_13);
                  component.OnEnable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_13);
                  component.OnDisable += new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_13);
               }
            }
         }
         if (Spawner_previous != Spawner || !m_RegisteredForEvents)
         {
            Spawner_previous = Spawner;
         }
         if (NewZombies_previous != NewZombies || !m_RegisteredForEvents)
         {
            NewZombies_previous = NewZombies;
         }
      }
      
      private void SyncEventListeners()
      {
      }
      
      /// <summary>
      /// Removes the handlers from the objects currently in Turret and DummyDoor, not from the
      /// *_previous copies. Removing a handler that was never added leaves the event as it was
      /// under C# delegate rules.
      /// </summary>
      private void UnregisterEventListeners()
      {
         if (null != Turret)
         {
            uScript_OnHitOrDestroyed component = Turret.GetComponent<uScript_OnHitOrDestroyed>();
            if (null != component)
            {
               component.DamageEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DamageEvent_12);
               component.DestroyedEvent -= new uScript_OnHitOrDestroyed.uScriptEventHandler(Instance_DestroyedEvent_12);
            }
         }
         if (null != DummyDoor)
         {
            uScript_BehaviorCustom component = DummyDoor.GetComponent<uScript_BehaviorCustom>();
            if (null != component)
            {
               component.OnMessageOn -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOn_13);
               component.OnMessageOff -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOff_13);
               component.OnMessageToggle -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageToggle_13);
               component.OnMessageOneShot -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnMessageOneShot_13);
               component.OnTriggerEnter -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerEnter_13);
               component.OnTriggerLeave -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnTriggerLeave_13);
               component.OnEnable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnEnable_13);
               component.OnDisable -= new uScript_BehaviorCustom.uScriptEventHandler(Instance_OnDisable_13);
            }
         }
      }

      
   /// <summary>
   /// Records the owner and forwards it to all thirteen node instances declared above, so each node
   /// works relative to the same GameObject.
   /// </summary>
   public override void SetParent(GameObject g) 
   {
      parentGameObject = g;
      logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.SetParent(g);
      logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_1.SetParent(g);
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_3.SetParent(g);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.SetParent(g);
      logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SetParent(g);
      logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_9.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_10.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_11.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_15.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_16.SetParent(g);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.SetParent(g);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.SetParent(g);
   }
   
   /// <summary>
   /// Wires the node objects' output events back into this graph. Node 3's FinishedPlaying is what
   /// resumes the turret chain after the speech, because PlaySpeech's In returns before the speech
   /// ends.
   /// </summary>
   public void Awake()
   {
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_3.FinishedPlaying += new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_3);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.OnOut += new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_41);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.OffOut += new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_41);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.ToggleOut += new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_41);
   }
   
   /// <summary>
   /// Hooks any object that changed since OnEnable, then marks the graph as registered.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   }
   
   /// <summary>
   /// Rehooks Turret and DummyDoor each time the component is enabled. Because the flag is false
   /// after OnDisable, every hook is redone even for unchanged objects.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
   }
   
   /// <summary>
   /// Unhooks Turret and DummyDoor and clears the flag, so the next OnEnable subscribes again from
   /// scratch.
   /// </summary>
   public void OnDisable()
   {
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// Advances any running delay once per frame. Each flag is set by its Relay_In_* method and
   /// cleared when DrivenDelay returns false.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
      
      if (logic_uScriptAct_Delay_DrivenDelay_9)  { Relay_DrivenDelay_9();}
      if (logic_uScriptAct_Delay_DrivenDelay_10)  { Relay_DrivenDelay_10();}
      if (logic_uScriptAct_Delay_DrivenDelay_11)  { Relay_DrivenDelay_11();}
   }
   
   /// <summary>
   /// Removes the node-output subscriptions that Awake added. A new delegate over the same target
   /// and method compares equal in C#, so each -= removes the matching += from Awake.
   /// </summary>
   public void OnDestroy()
   {
      logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_3.FinishedPlaying -= new uScriptAct_PlaySpeech.uScriptEventHandler(uScriptAct_PlaySpeech_FinishedPlaying_3);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_4);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_18);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.OnOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OnOut_41);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.OffOut -= new System.EventHandler(uScriptAct_ToggleGameObject_OffOut_41);
      logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.ToggleOut -= new System.EventHandler(uScriptAct_ToggleGameObject_ToggleOut_41);
   }

      
      /// <summary>
      /// Turret hit handler: stores the damage type, then runs the graph step for a hit.
      /// </summary>
      void Instance_DamageEvent_12(object o, uScript_OnHitOrDestroyed.DamageInfo e) { 
         event_UnityEngine_GameObject_DamageType_12 = (string)e.DamageType;
         Relay_DamageEvent_12();
      }

      
      /// <summary>
      /// Turret destroyed handler: stores the damage type, then starts the objective chain through
      /// Relay_DestroyedEvent_12.
      /// </summary>
      void Instance_DestroyedEvent_12(object o, uScript_OnHitOrDestroyed.DamageInfo e) { 
         event_UnityEngine_GameObject_DamageType_12 = (string)e.DamageType;
         Relay_DestroyedEvent_12();
      }

      
      
      /// <summary>
      /// Each DummyDoor handler stores the event's GameObject and then runs its relay. Only the On
      /// and Toggle relays lead anywhere further.
      /// </summary>
      void Instance_OnMessageOn_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnMessageOn_13();
      }
      
      
      void Instance_OnMessageOff_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnMessageOff_13();
      }
      
      
      void Instance_OnMessageToggle_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnMessageToggle_13();
      }
      
      
      void Instance_OnMessageOneShot_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnMessageOneShot_13();
      }
      
      
      void Instance_OnTriggerEnter_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnTriggerEnter_13();
      }
      
      
      void Instance_OnTriggerLeave_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnTriggerLeave_13();
      }
      
      
      void Instance_OnEnable_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnEnable_13();
      }
      
      
      void Instance_OnDisable_13(object o, uScript_BehaviorCustom.BehaviorEventArgs e) { 
         event_UnityEngine_GameObject_GameObject_13 = (GameObject)e.GameObject;
         Relay_OnDisable_13();
      }

   
   
      /// <summary>
      /// Called when node 3 reports that the speech has finished. It resumes the turret chain
      /// through Relay_FinishedPlaying_3.
      /// </summary>
      void uScriptAct_PlaySpeech_FinishedPlaying_3(object o, System.EventArgs e)
      {
         Relay_FinishedPlaying_3();
      }

      
      
      
      /// <summary>
      /// The ToggleGameObject output handlers forward to relays with empty bodies, so these outputs
      /// start no further step.
      /// </summary>
      void uScriptAct_ToggleGameObject_OnOut_4(object o, System.EventArgs e)
      {
         Relay_OnOut_4();
      }

      
      
      void uScriptAct_ToggleGameObject_OffOut_4(object o, System.EventArgs e)
      {
         Relay_OffOut_4();
      }

      
      
      void uScriptAct_ToggleGameObject_ToggleOut_4(object o, System.EventArgs e)
      {
         Relay_ToggleOut_4();
      }

      
      
      
      void uScriptAct_ToggleGameObject_OnOut_18(object o, System.EventArgs e)
      {
         Relay_OnOut_18();
      }

      
      
      void uScriptAct_ToggleGameObject_OffOut_18(object o, System.EventArgs e)
      {
         Relay_OffOut_18();
      }

      
      
      void uScriptAct_ToggleGameObject_ToggleOut_18(object o, System.EventArgs e)
      {
         Relay_ToggleOut_18();
      }

      
      
      
      void uScriptAct_ToggleGameObject_OnOut_41(object o, System.EventArgs e)
      {
         Relay_OnOut_41();
      }

      
      
      void uScriptAct_ToggleGameObject_OffOut_41(object o, System.EventArgs e)
      {
         Relay_OffOut_41();
      }

      
      
      void uScriptAct_ToggleGameObject_ToggleOut_41(object o, System.EventArgs e)
      {
         Relay_ToggleOut_41();
      }

   

   /// <summary>
   /// First step after the turret is destroyed: marks Obj7 finished with the helper off. When the
   /// node's Out is true, the 2-unit delay of node 9 starts.
   /// </summary>
   private void Relay_In_0()
{
   logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.In(logic_uScriptAct_UpdateObjective_inObjectiveID_0, logic_uScriptAct_UpdateObjective_inState_0, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_0);
   bool test = logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_0.Out;
   if (test) Relay_In_9();
   
}

/// <summary>
/// Final objective step of the turret chain: sets Obj8 to InProgress with the helper on. When Out
/// is true, Script_Slo_Mo is turned on through node 4.
/// </summary>
private void Relay_In_1()
{
   logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_1.In(logic_uScriptAct_UpdateObjective_inObjectiveID_1, logic_uScriptAct_UpdateObjective_inState_1, logic_uScriptAct_UpdateObjective_inActivateFirstHelper_1);
   bool test = logic_uScriptAct_UpdateObjective_uScriptAct_UpdateObjective_1.Out;
   if (test) Relay_TurnOn_4();
   
}

/// <summary>
/// Runs when the speech ends. The 1-unit door delay is started before NewZombies is turned on. So
/// if node 10 reports AfterDelay right away, the door Enable event goes out before the zombies are
/// activated.
/// </summary>
private void Relay_FinishedPlaying_3()
{
   Relay_In_10();
   Relay_TurnOn_41();
}

/// <summary>
/// Starts the speech from node 3. Only the speech duration comes back from this call. The next step
/// waits for the FinishedPlaying event that Awake hooked.
/// </summary>
private void Relay_In_3()
{
   logic_uScriptAct_PlaySpeech_uScriptAct_PlaySpeech_3.In(logic_uScriptAct_PlaySpeech_inSpeechID_3, logic_uScriptAct_PlaySpeech_inPlayFrom_3, out logic_uScriptAct_PlaySpeech_SpeechDuration_3);
}

private void Relay_OnOut_4()
{
}

private void Relay_OffOut_4()
{
}

private void Relay_ToggleOut_4()
{
}

/// <summary>
/// Builds a one-element target list from the current Script_Slo_Mo, syncing its *_previous copy
/// first, and asks node 4 to turn it on with DeactivateChildren set to true. Reading the field at
/// call time means a reassigned object is the one affected.
/// </summary>
private void Relay_TurnOn_4()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Script_Slo_Mo_previous != Script_Slo_Mo || !m_RegisteredForEvents)
      {
         Script_Slo_Mo_previous = Script_Slo_Mo;
      }
      
      tmpGameObjectList.Add(Script_Slo_Mo);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_4 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.TurnOn(logic_uScriptAct_ToggleGameObject_Target_4, logic_uScriptAct_ToggleGameObject_DeactivateChildren_4);
}

/// <summary>
/// Same target building as Relay_TurnOn_4, but calls node 4's TurnOff.
/// </summary>
private void Relay_TurnOff_4()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Script_Slo_Mo_previous != Script_Slo_Mo || !m_RegisteredForEvents)
      {
         Script_Slo_Mo_previous = Script_Slo_Mo;
      }
      
      tmpGameObjectList.Add(Script_Slo_Mo);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_4 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.TurnOff(logic_uScriptAct_ToggleGameObject_Target_4, logic_uScriptAct_ToggleGameObject_DeactivateChildren_4);
}

/// <summary>
/// Same target building as Relay_TurnOn_4, but calls node 4's Toggle.
/// </summary>
private void Relay_Toggle_4()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Script_Slo_Mo_previous != Script_Slo_Mo || !m_RegisteredForEvents)
      {
         Script_Slo_Mo_previous = Script_Slo_Mo;
      }
      
      tmpGameObjectList.Add(Script_Slo_Mo);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_4 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_4.Toggle(logic_uScriptAct_ToggleGameObject_Target_4, logic_uScriptAct_ToggleGameObject_DeactivateChildren_4);
}

/// <summary>
/// Sends the On behavior event through node 6 to Door, with ToChildren true. When Out is true, the
/// 0.1-unit delay of node 11 follows. Door's array is rebuilt on each call in the same way as the
/// toggle relays.
/// </summary>
private void Relay_SendMessageOnEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   // Node 6's Out decides whether the chain continues. If it reads false, node 11 is not started
   // and the objective update never happens.
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageOnEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageOffEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageOffEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageToggleEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageToggleEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageOneShotEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageOneShotEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageTriggerEnterEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageTriggerEnterEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageTriggerLeaveEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageTriggerLeaveEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

/// <summary>
/// The path Relay_In_10 uses: after the 1-unit delay, Door receives the Enable event, and a true
/// Out then leads into the 0.1-unit delay of node 11.
/// </summary>
private void Relay_SendMessageEnableEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageEnableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

private void Relay_SendMessageDisableEvent_6()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.SendMessageDisableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_6, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_6);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_6.Out;
   if (test) Relay_In_11();
}

/// <summary>
/// Sends the On event through node 8 to Door. A true Out advances to Relay_In_1, which updates the
/// second objective. The seven sibling methods below differ only in which node 8 send method they
/// call.
/// </summary>
private void Relay_SendMessageOnEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageOnEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageOffEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageOffEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageToggleEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageToggleEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageOneShotEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageOneShotEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageTriggerEnterEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageTriggerEnterEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageTriggerLeaveEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageTriggerLeaveEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageEnableEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageEnableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

private void Relay_SendMessageDisableEvent_8()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Door_previous != Door || !m_RegisteredForEvents)
      {
         Door_previous = Door;
      }
      
      tmpGameObjectList.Add(Door);
   }
   
   logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.SendMessageDisableEvent(logic_uScriptAct_SendBehaviorEventToTarget_inTarget_8, logic_uScriptAct_SendBehaviorEventToTarget_inToChildren_8);
   bool test = logic_uScriptAct_SendBehaviorEventToTarget_uScriptAct_SendBehaviorEventToTarget_8.Out;
   if (test) Relay_In_1();
}

/// <summary>
/// Starts node 9's delay and sets its polling flag before reading AfterDelay. If the node reports
/// AfterDelay at once, the speech starts now. Otherwise, Update's polling reaches Relay_In_3 later.
/// </summary>
private void Relay_In_9()
{
   logic_uScriptAct_Delay_uScriptAct_Delay_9.In(logic_uScriptAct_Delay_Duration_9);
   logic_uScriptAct_Delay_DrivenDelay_9 = true;
   bool test = logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay;
   if (test) Relay_In_3();
}

/// <summary>
/// Polled from Update. The flag takes DrivenDelay's result, so a false return ends polling without
/// running the next step. A true return runs the speech only when AfterDelay reads true as well.
/// </summary>
private void Relay_DrivenDelay_9()
{
   logic_uScriptAct_Delay_DrivenDelay_9 = logic_uScriptAct_Delay_uScriptAct_Delay_9.DrivenDelay();
   if (logic_uScriptAct_Delay_DrivenDelay_9)
   {
      if (logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay) Relay_In_3();
   }
}

/// <summary>
/// Delay node 10 follows the same start-then-poll pattern as node 9. When it finishes, Door
/// receives the Enable event through node 6.
/// </summary>
private void Relay_In_10()
{
   logic_uScriptAct_Delay_uScriptAct_Delay_10.In(logic_uScriptAct_Delay_Duration_10);
   logic_uScriptAct_Delay_DrivenDelay_10 = true;
   bool test = logic_uScriptAct_Delay_uScriptAct_Delay_10.AfterDelay;
   if (test) Relay_SendMessageEnableEvent_6();
}

/// <summary>
/// Polled from Update for node 10. When AfterDelay reads true, Door gets the Enable event.
/// </summary>
private void Relay_DrivenDelay_10()
{
   logic_uScriptAct_Delay_DrivenDelay_10 = logic_uScriptAct_Delay_uScriptAct_Delay_10.DrivenDelay();
   if (logic_uScriptAct_Delay_DrivenDelay_10)
   {
      if (logic_uScriptAct_Delay_uScriptAct_Delay_10.AfterDelay) Relay_SendMessageEnableEvent_6();
   }
}

/// <summary>
/// Delay node 11 follows the same pattern. When it finishes, node 8 sends the On event to Door.
/// Timeline example: if the speech lasts d after it starts at about 2, then the zombies and the
/// door delay start at 2+d, Enable goes out at 3+d, and On goes out near 3.1+d.
/// </summary>
private void Relay_In_11()
{
   logic_uScriptAct_Delay_uScriptAct_Delay_11.In(logic_uScriptAct_Delay_Duration_11);
   logic_uScriptAct_Delay_DrivenDelay_11 = true;
   bool test = logic_uScriptAct_Delay_uScriptAct_Delay_11.AfterDelay;
   if (test) Relay_SendMessageOnEvent_8();
}

/// <summary>
/// Polled from Update for node 11. When AfterDelay reads true, the On event goes to Door through
/// node 8.
/// </summary>
private void Relay_DrivenDelay_11()
{
   logic_uScriptAct_Delay_DrivenDelay_11 = logic_uScriptAct_Delay_uScriptAct_Delay_11.DrivenDelay();
   if (logic_uScriptAct_Delay_DrivenDelay_11)
   {
      if (logic_uScriptAct_Delay_uScriptAct_Delay_11.AfterDelay) Relay_SendMessageOnEvent_8();
   }
}

/// <summary>
/// A hit that does not destroy Turret ends here. Only the destroyed event advances the objective
/// chain.
/// </summary>
private void Relay_DamageEvent_12()
{
}

/// <summary>
/// Turret's destruction is the sole entry point of the objective chain.
/// </summary>
private void Relay_DestroyedEvent_12()
{
   Relay_In_0();
}

/// <summary>
/// An On message from DummyDoor runs the once-only spawner check.
/// </summary>
private void Relay_OnMessageOn_13()
{
   Relay_In_15();
}

private void Relay_OnMessageOff_13()
{
}

/// <summary>
/// A Toggle message takes the same once-only path as an On message.
/// </summary>
private void Relay_OnMessageToggle_13()
{
   Relay_In_15();
}

private void Relay_OnMessageOneShot_13()
{
}

private void Relay_OnTriggerEnter_13()
{
}

private void Relay_OnTriggerLeave_13()
{
}

private void Relay_OnEnable_13()
{
}

private void Relay_OnDisable_13()
{
}

/// <summary>
/// Copies the door flag into the comparison input and checks it. Only the False output continues.
/// Example: on the first On message the flag is false, so Spawner is turned on and the flag becomes
/// true. A later On or Toggle message finds it true and stops here.
/// </summary>
private void Relay_In_15()
{
   logic_uScriptCon_CompareBool_Bool_15 = local_door_opened_System_Boolean;
   logic_uScriptCon_CompareBool_uScriptCon_CompareBool_15.In(logic_uScriptCon_CompareBool_Bool_15);
   bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_15.False;
   if (test) Relay_True_16();
}

/// <summary>
/// Writes true through node 16's out parameter and copies the result into the door flag before
/// turning on Spawner. Setting the flag first keeps a later message from passing Relay_In_15 again.
/// </summary>
private void Relay_True_16()
{
   logic_uScriptAct_SetBool_uScriptAct_SetBool_16.True(out logic_uScriptAct_SetBool_Target_16);
   local_door_opened_System_Boolean = logic_uScriptAct_SetBool_Target_16;
   bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_16.Out;
   if (test) Relay_TurnOn_18();
}

/// <summary>
/// Mirrors Relay_True_16 but stores false, which would let the spawner check pass again. Its Out
/// also leads to turning on Spawner.
/// </summary>
private void Relay_False_16()
{
   logic_uScriptAct_SetBool_uScriptAct_SetBool_16.False(out logic_uScriptAct_SetBool_Target_16);
   local_door_opened_System_Boolean = logic_uScriptAct_SetBool_Target_16;
   bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_16.Out;
   if (test) Relay_TurnOn_18();
}

private void Relay_OnOut_18()
{
}

private void Relay_OffOut_18()
{
}

private void Relay_ToggleOut_18()
{
}

/// <summary>
/// Builds a one-element list from the current Spawner, syncing Spawner_previous first, and turns it
/// on through node 18 with DeactivateChildren true.
/// </summary>
private void Relay_TurnOn_18()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Spawner_previous != Spawner || !m_RegisteredForEvents)
      {
         Spawner_previous = Spawner;
      }
      
      tmpGameObjectList.Add(Spawner);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_18 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.TurnOn(logic_uScriptAct_ToggleGameObject_Target_18, logic_uScriptAct_ToggleGameObject_DeactivateChildren_18);
}

/// <summary>
/// Same target building as Relay_TurnOn_18, but calls node 18's TurnOff.
/// </summary>
private void Relay_TurnOff_18()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Spawner_previous != Spawner || !m_RegisteredForEvents)
      {
         Spawner_previous = Spawner;
      }
      
      tmpGameObjectList.Add(Spawner);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_18 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.TurnOff(logic_uScriptAct_ToggleGameObject_Target_18, logic_uScriptAct_ToggleGameObject_DeactivateChildren_18);
}

/// <summary>
/// Same target building as Relay_TurnOn_18, but calls node 18's Toggle.
/// </summary>
private void Relay_Toggle_18()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (Spawner_previous != Spawner || !m_RegisteredForEvents)
      {
         Spawner_previous = Spawner;
      }
      
      tmpGameObjectList.Add(Spawner);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_18 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_18.Toggle(logic_uScriptAct_ToggleGameObject_Target_18, logic_uScriptAct_ToggleGameObject_DeactivateChildren_18);
}

private void Relay_OnOut_41()
{
}

private void Relay_OffOut_41()
{
}

private void Relay_ToggleOut_41()
{
}

/// <summary>
/// Builds a one-element list from the current NewZombies and turns it on through node 41. This runs
/// from Relay_FinishedPlaying_3 once the speech has ended.
/// </summary>
private void Relay_TurnOn_41()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (NewZombies_previous != NewZombies || !m_RegisteredForEvents)
      {
         NewZombies_previous = NewZombies;
      }
      
      tmpGameObjectList.Add(NewZombies);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_41 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.TurnOn(logic_uScriptAct_ToggleGameObject_Target_41, logic_uScriptAct_ToggleGameObject_DeactivateChildren_41);
}

/// <summary>
/// Same target building as Relay_TurnOn_41, but calls node 41's TurnOff.
/// </summary>
private void Relay_TurnOff_41()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (NewZombies_previous != NewZombies || !m_RegisteredForEvents)
      {
         NewZombies_previous = NewZombies;
      }
      
      tmpGameObjectList.Add(NewZombies);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_41 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.TurnOff(logic_uScriptAct_ToggleGameObject_Target_41, logic_uScriptAct_ToggleGameObject_DeactivateChildren_41);
}

/// <summary>
/// Same target building as Relay_TurnOn_41, but calls node 41's Toggle.
/// </summary>
private void Relay_Toggle_41()
{
   List<GameObject> tmpGameObjectList;
   
   tmpGameObjectList = new List<GameObject>();
   
   {
      if (NewZombies_previous != NewZombies || !m_RegisteredForEvents)
      {
         NewZombies_previous = NewZombies;
      }
      
      tmpGameObjectList.Add(NewZombies);
   }
   
   logic_uScriptAct_ToggleGameObject_Target_41 = tmpGameObjectList.ToArray();
   
   logic_uScriptAct_ToggleGameObject_uScriptAct_ToggleGameObject_41.Toggle(logic_uScriptAct_ToggleGameObject_Target_41, logic_uScriptAct_ToggleGameObject_DeactivateChildren_41);
}


}
