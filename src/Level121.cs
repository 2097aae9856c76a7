/*
 * Runs one level's logic as a graph of node objects. GameEvents callbacks and uScript_Trigger2D
 * callbacks enter Relay_ methods; each copies cached fields into a node's inputs, calls its In and
 * follows its output flags to further relays. Level start places "Sausage" at a random X, hides
 * "HitAnimation" and starts a sound whose ID is kept; a touch stops animators, fades that sound,
 * plays another and stops the timer. Entries on "SausageCollider" or "DepthCollider" lead to the
 * win chain or the lose chain. A shared relayCallCount caps nested relays, and CheckDebugBreak can
 * pause any relay and resume it from Update.
 */
using System;
using UnityEngine;

//CLASSDEF
[System.Serializable]
[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
public class Level121 : uScriptLogic
   {
      /// <summary>
      /// Stays false until the first OnEnable or Start and becomes false again in OnDisable. While
      /// it is false, every _previous comparison in the file is forced to true, and SyncUnityHooks
      /// repeats each GameObject.Find. This is how the first pass, and each re-enable, rewires the
      /// trigger subscriptions even when the cached object has not changed.
      /// </summary>
      bool m_RegisteredForEvents = false;
      private delegate void ContinueExecution();
      /// <summary>
      /// Holds the relay that stopped at a breakpoint. Update invokes it once on a later frame and
      /// clears it, which is how a paused chain carries on from the node where it stopped.
      /// </summary>
      private ContinueExecution m_ContinueExecution = null;
      /// <summary>
      /// Set while a breakpoint is pending. CheckDebugBreak then returns true for every relay, so
      /// no other node in the graph runs until Update clears this flag just before resuming the
      /// stored relay.
      /// </summary>
      bool m_Breakpoint = false;
      /// <summary>
      /// Set only by SetParent, after the same GameObject has been handed to every node object.
      /// </summary>
      private UnityEngine.GameObject parentGameObject = null;
      private uScript_GUI thisScriptsOnGuiListener = null;

      //VARIABLE DECLARATIONS
      private UnityEngine.GameObject local_10_UnityEngine_GameObject = default(UnityEngine.GameObject);
      /// <summary>
      /// Each cached scene-object field has a _previous twin that records the object last synced. A
      /// mismatch, or m_RegisteredForEvents being false, triggers a resync. For the two trigger
      /// objects, local_13 and local_41, the resync also moves the event subscriptions from the old
      /// object to the new one.
      /// </summary>
      private UnityEngine.GameObject local_10_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_11_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_11_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_12_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_12_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_13_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_13_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      /// <summary>
      /// Trigger name passed to the AnimSetTrigger node in Relay_In_5. It holds the same text as
      /// the name used to find local_7, but the two are separate values and changing one does not
      /// change the other.
      /// </summary>
      private System.String local_6_System_String = "PosX";
      /// <summary>
      /// Holds the Y output from Relay_In_20, taken from the SausageCollider position, and is read
      /// as the Y input of Relay_In_17. It stays 0 until Relay_In_20 has run, and Relay_In_20
      /// always calls Relay_In_17 only after writing it.
      /// </summary>
      private System.Single local_21_System_Single = (float)0;
      /// <summary>
      /// Shared flag that Relay_True_23 sets to true at the start of the win chain. Relay_In_39
      /// tests it, so a DepthCollider entry takes the lose branch only while the flag still holds
      /// false, its default value.
      /// </summary>
      private System.Boolean local_24_System_Boolean = default(System.Boolean);
      /// <summary>
      /// Sound ID returned when Relay_In_26 plays the SpikeMoving sound at level start. Relay_In_28
      /// passes it to the fade node on touch; if a touch relay ran before Relay_In_26, the fade
      /// would receive the initial value 0.
      /// </summary>
      private System.Int32 local_27_System_Int32 = (int)0;
      private UnityEngine.GameObject local_3_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_3_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_34_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_34_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_35_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_35_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_36_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_36_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_37_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_37_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_4_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_4_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      /// <summary>
      /// Found by the name DepthCollider; its uScript_Trigger2D events feed the _31 handlers, and
      /// it is the only cached object wired to them.
      /// </summary>
      private UnityEngine.GameObject local_41_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_41_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_43_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_43_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      /// <summary>
      /// Not looked up by name anywhere. It holds the object reported by the latest SausageCollider
      /// trigger event, and Relay_In_42 compares it with SpitCollider.
      /// </summary>
      private UnityEngine.GameObject local_44_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_44_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      /// <summary>
      /// Also filled only from trigger events, in this case DepthCollider ones, and compared with
      /// SpitCollider in Relay_In_32.
      /// </summary>
      private UnityEngine.GameObject local_45_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_45_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_7_UnityEngine_GameObject = default(UnityEngine.GameObject);
      private UnityEngine.GameObject local_7_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
      /// <summary>
      /// The node input fields are refilled from the cached locals just before each In call. Their
      /// initial values matter only for inputs that no relay assigns, such as the
      /// SetRandomPositionX sizes and the ReplaceComponents X and Z.
      /// </summary>
      private UnityEngine.GameObject logic_uScriptAct_AnimStop_animator_1 = default(UnityEngine.GameObject);
      private System.Boolean logic_uScriptAct_AnimStop_Out_1 = true;
      private UnityEngine.GameObject logic_uScriptAct_AnimStop_animator_2 = default(UnityEngine.GameObject);
      private System.Boolean logic_uScriptAct_AnimStop_Out_2 = true;
      private UnityEngine.GameObject logic_uScriptAct_AnimSetTrigger_animator_5 = default(UnityEngine.GameObject);
      private System.String logic_uScriptAct_AnimSetTrigger_name_5 = (string)"";
      private System.Boolean logic_uScriptAct_AnimSetTrigger_Out_5 = true;
      private System.Single logic_uScriptAct_SetRandomPositionX_size_9 = (float)0;
      /// <summary>
      /// Starts empty. Relay_In_9 grows it to one slot on the first call and then overwrites slot 0
      /// with the Sausage object on every later call.
      /// </summary>
      private UnityEngine.GameObject[] logic_uScriptAct_SetRandomPositionX_Target_9 = new UnityEngine.GameObject[] {};
      private System.Boolean logic_uScriptAct_SetRandomPositionX_useCollider_9 = (bool)false;
      private System.Single logic_uScriptAct_SetRandomPositionX_space_9 = (float)0;
      private System.Single logic_uScriptAct_SetRandomPositionX_MinX_9 = (float)0;
      private System.Single logic_uScriptAct_SetRandomPositionX_MaxX_9 = (float)0;
      private UnityEngine.GameObject logic_uScriptAct_SetRandomPositionX_LeftBorder_9 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_SetRandomPositionX_RightBorder_9 = default(UnityEngine.GameObject);
      /// <summary>
      /// No relay assigns size, space, MinX, MaxX or useCollider, so the node always receives 0, 0,
      /// 0, 0 and false for them. useObjects is true, and Relay_In_9 fills LeftBorder and
      /// RightBorder from MaxLeft and MaxRight.
      /// </summary>
      private System.Boolean logic_uScriptAct_SetRandomPositionX_useObjects_9 = true;
      private System.Boolean logic_uScriptAct_SetBool_Target_15 = (bool)false;
      private System.Single logic_uScriptAct_ReplaceComponentsVector3_X_17 = (float)0;
      /// <summary>
      /// The Ignore flags are fixed: X and Z are marked ignored and Y is not. Only Y_17 is assigned
      /// at run time, from local_21, so X_17 and Z_17 stay 0.
      /// </summary>
      private System.Boolean logic_uScriptAct_ReplaceComponentsVector3_IgnoreX_17 = (bool)true;
      private System.Single logic_uScriptAct_ReplaceComponentsVector3_Y_17 = (float)0;
      private System.Boolean logic_uScriptAct_ReplaceComponentsVector3_IgnoreY_17 = (bool)false;
      private System.Single logic_uScriptAct_ReplaceComponentsVector3_Z_17 = (float)0;
      private System.Boolean logic_uScriptAct_ReplaceComponentsVector3_IgnoreZ_17 = (bool)true;
      private UnityEngine.Vector3 logic_uScriptAct_ReplaceComponentsVector3_Output_17 = new Vector3( (float)0, (float)0, (float)0 );
      private System.Boolean logic_uScriptAct_ReplaceComponentsVector3_Out_17 = true;
      private System.Single logic_uScriptAct_GetComponentsVector3_X_20 = (float)0;
      private UnityEngine.Vector3 logic_uScriptAct_GetComponentsVector3_InputVector3_20 = new Vector3( (float)0, (float)0, (float)0 );
      private System.Single logic_uScriptAct_GetComponentsVector3_Y_20 = (float)0;
      private System.Single logic_uScriptAct_GetComponentsVector3_Z_20 = (float)0;
      private System.Boolean logic_uScriptAct_GetComponentsVector3_Out_20 = true;
      private System.Boolean logic_uScriptAct_SetBool_Target_23 = (bool)false;
      private UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_25 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_SoundPlaySoundId_sound_26 = default(UnityEngine.GameObject);
      private System.Int32 logic_uScriptAct_SoundPlaySoundId_id_26 = (int)0;
      private System.Int32 logic_uScriptAct_FadeOutSound_id_28 = (int)0;
      /// <summary>
      /// Duration passed with the stored sound ID to the FadeOutSound node in Relay_In_28; no relay
      /// changes it.
      /// </summary>
      private System.Single logic_uScriptAct_FadeOutSound_Duration_28 = (float)0.15;
      private UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_29 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_EqualsGameObject_Variable_32 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_EqualsGameObject_B_32 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_33 = default(UnityEngine.GameObject);
      private System.Boolean logic_uScriptCon_CompareBool_Bool_39 = (bool)false;
      private UnityEngine.GameObject logic_uScriptAct_EqualsGameObject_Variable_42 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_EqualsGameObject_B_42 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_Physics2DTriggersTouching_sensor1_94 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject logic_uScriptAct_Physics2DTriggersTouching_sensor2_94 = default(UnityEngine.GameObject);
      /// <summary>
      /// Last GameObject reported by the SausageCollider (_16) and DepthCollider (_31) trigger
      /// events. The Instance_ handlers write it just before calling the matching relay, and that
      /// relay copies it into local_44 or local_45.
      /// </summary>
      private UnityEngine.GameObject event_UnityEngine_GameObject_GameObject_16 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject event_UnityEngine_GameObject_GameObject_31 = default(UnityEngine.GameObject);
      /// <summary>
      /// Value that the SetBool relays store before pushing it to HitAnimation's active flag
      /// through the _14 Set_Refresh method.
      /// </summary>
      private System.Boolean property_active_Detox_ScriptEditor_Parameter_active_14 = (bool)false;
      /// <summary>
      /// Buffers for the position bridges. Relay_In_17 writes position_22 and then calls its
      /// Set_Refresh; the _18 and _19 positions are read through their Get_Refresh methods.
      /// </summary>
      private UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_18 = new Vector3( (float)0, (float)0, (float)0 );
      private UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_19 = new Vector3( (float)0, (float)0, (float)0 );
      private UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_22 = new Vector3( (float)0, (float)0, (float)0 );
      /// <summary>
      /// Targets of the property bridges. _14 and _22 are both found by the name HitAnimation, _18
      /// by SpitCollider and _19 by SausageCollider, so these fields point at the same scene
      /// objects as some of the local_ fields.
      /// </summary>
      private UnityEngine.GameObject property_active_Detox_ScriptEditor_Parameter_Instance_14 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject property_active_Detox_ScriptEditor_Parameter_Instance_14_previous = default(UnityEngine.GameObject);

      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_18 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_18_previous = default(UnityEngine.GameObject);

      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_19 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_19_previous = default(UnityEngine.GameObject);

      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_22 = default(UnityEngine.GameObject);
      private UnityEngine.GameObject property_position_Detox_ScriptEditor_Parameter_Instance_22_previous = default(UnityEngine.GameObject);
      //OBJECT DECLARATIONS
      private GameEvents logic_GameEvents_GameEvents_0 = new GameEvents();
      /// <summary>
      /// There is one node object per graph node, and each keeps its own output flags. For example,
      /// Relay_In_29 and Relay_In_33 test the Out of their own SoundPlaySound instance, so one
      /// instance cannot stand in for another.
      /// </summary>
      private uScriptAct_AnimStop logic_uScriptAct_AnimStop_uScriptAct_AnimStop_1 = new uScriptAct_AnimStop( );
      private uScriptAct_AnimStop logic_uScriptAct_AnimStop_uScriptAct_AnimStop_2 = new uScriptAct_AnimStop( );
      private uScriptAct_AnimSetTrigger logic_uScriptAct_AnimSetTrigger_uScriptAct_AnimSetTrigger_5 = new uScriptAct_AnimSetTrigger( );
      private uScriptAct_GameWinLevel logic_uScriptAct_GameWinLevel_uScriptAct_GameWinLevel_8 = new uScriptAct_GameWinLevel( );
      private System.Boolean logic_uScriptAct_GameWinLevel_OnWin_8 = true;
      private uScriptAct_SetRandomPositionX logic_uScriptAct_SetRandomPositionX_uScriptAct_SetRandomPositionX_9 = new uScriptAct_SetRandomPositionX( );
      private bool logic_uScriptAct_SetRandomPositionX_Out_9 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_15 = new uScriptAct_SetBool( );
      private System.Boolean logic_uScriptAct_SetBool_Out_15 = true;
      private System.Boolean logic_uScriptAct_SetBool_SetTrue_15 = true;
      private System.Boolean logic_uScriptAct_SetBool_SetFalse_15 = true;
      private uScriptAct_ReplaceComponentsVector3 logic_uScriptAct_ReplaceComponentsVector3_uScriptAct_ReplaceComponentsVector3_17 = new uScriptAct_ReplaceComponentsVector3( );
      private UnityEngine.Vector3 logic_uScriptAct_ReplaceComponentsVector3_Target_17 = new Vector3( (float)0, (float)0, (float)0 );
      private uScriptAct_GetComponentsVector3 logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_20 = new uScriptAct_GetComponentsVector3( );
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_23 = new uScriptAct_SetBool( );
      private System.Boolean logic_uScriptAct_SetBool_Out_23 = true;
      private System.Boolean logic_uScriptAct_SetBool_SetTrue_23 = true;
      private System.Boolean logic_uScriptAct_SetBool_SetFalse_23 = true;
      private uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_25 = new uScriptAct_SoundPlaySound( );
      private bool logic_uScriptAct_SoundPlaySound_Out_25 = true;
      private uScriptAct_SoundPlaySoundId logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_26 = new uScriptAct_SoundPlaySoundId( );
      private bool logic_uScriptAct_SoundPlaySoundId_Out_26 = true;
      private uScriptAct_FadeOutSound logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_28 = new uScriptAct_FadeOutSound( );
      private bool logic_uScriptAct_FadeOutSound_Out_28 = true;
      private uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_29 = new uScriptAct_SoundPlaySound( );
      private bool logic_uScriptAct_SoundPlaySound_Out_29 = true;
      private uScriptAct_GameDisableTouchEvents logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_30 = new uScriptAct_GameDisableTouchEvents( );
      private System.Boolean logic_uScriptAct_GameDisableTouchEvents_Out_30 = true;
      private uScriptAct_EqualsGameObject logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_32 = new uScriptAct_EqualsGameObject( );
      private bool logic_uScriptAct_EqualsGameObject_Out_32 = true;
      private uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_33 = new uScriptAct_SoundPlaySound( );
      private bool logic_uScriptAct_SoundPlaySound_Out_33 = true;
      private uScriptAct_StopGameTimer logic_uScriptAct_StopGameTimer_uScriptAct_StopGameTimer_38 = new uScriptAct_StopGameTimer( );
      private System.Boolean logic_uScriptAct_StopGameTimer_Out_38 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_39 = new uScriptCon_CompareBool( );
      private bool logic_uScriptCon_CompareBool_True_39 = true;
      private bool logic_uScriptCon_CompareBool_False_39 = true;
      private uScriptAct_GameLooseLevel logic_uScriptAct_GameLooseLevel_uScriptAct_GameLooseLevel_40 = new uScriptAct_GameLooseLevel( );
      private System.Boolean logic_uScriptAct_GameLooseLevel_OnLoose_40 = true;
      private uScriptAct_EqualsGameObject logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_42 = new uScriptAct_EqualsGameObject( );
      private bool logic_uScriptAct_EqualsGameObject_Out_42 = true;
      private uScriptAct_Physics2DTriggersTouching logic_uScriptAct_Physics2DTriggersTouching_uScriptAct_Physics2DTriggersTouching_94 = new uScriptAct_Physics2DTriggersTouching( );
      private bool logic_uScriptAct_Physics2DTriggersTouching_Touching_94 = true;
      private bool logic_uScriptAct_Physics2DTriggersTouching_NotTouching_94 = true;

      /// <summary>
      /// Passes the same GameObject to all twenty-two node objects and then keeps it in
      /// parentGameObject. A node added to the graph needs its own call here.
      /// </summary>
      public override void SetParent(GameObject g)
         {
            logic_GameEvents_GameEvents_0.SetParent(g);
            logic_uScriptAct_AnimStop_uScriptAct_AnimStop_1.SetParent(g);
            logic_uScriptAct_AnimStop_uScriptAct_AnimStop_2.SetParent(g);
            logic_uScriptAct_AnimSetTrigger_uScriptAct_AnimSetTrigger_5.SetParent(g);
            logic_uScriptAct_GameWinLevel_uScriptAct_GameWinLevel_8.SetParent(g);
            logic_uScriptAct_SetRandomPositionX_uScriptAct_SetRandomPositionX_9.SetParent(g);
            logic_uScriptAct_SetBool_uScriptAct_SetBool_15.SetParent(g);
            logic_uScriptAct_ReplaceComponentsVector3_uScriptAct_ReplaceComponentsVector3_17.SetParent(g);
            logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_20.SetParent(g);
            logic_uScriptAct_SetBool_uScriptAct_SetBool_23.SetParent(g);
            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_25.SetParent(g);
            logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_26.SetParent(g);
            logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_28.SetParent(g);
            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_29.SetParent(g);
            logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_30.SetParent(g);
            logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_32.SetParent(g);
            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_33.SetParent(g);
            logic_uScriptAct_StopGameTimer_uScriptAct_StopGameTimer_38.SetParent(g);
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_39.SetParent(g);
            logic_uScriptAct_GameLooseLevel_uScriptAct_GameLooseLevel_40.SetParent(g);
            logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_42.SetParent(g);
            logic_uScriptAct_Physics2DTriggersTouching_uScriptAct_Physics2DTriggersTouching_94.SetParent(g);
            parentGameObject = g;

         }

      /// <summary>
      /// Reads HitAnimation's active flag for the editor display. A missing object reads as false
      /// instead of throwing.
      /// </summary>
      bool property_active_Detox_ScriptEditor_Parameter_active_14_Get_Refresh()
         {
            UnityEngine.GameObject result = null;
            result = (UnityEngine.GameObject) property_active_Detox_ScriptEditor_Parameter_Instance_14;
            if (null != result)
            { return result.active; }

            return false;
         }
      /// <summary>
      /// Pushes the stored flag onto HitAnimation. If the object was not found, the write is
      /// skipped, so the SetBool relays then change only the field.
      /// </summary>
      void property_active_Detox_ScriptEditor_Parameter_active_14_Set_Refresh()
         {
            UnityEngine.GameObject result = null;
            result = (UnityEngine.GameObject) property_active_Detox_ScriptEditor_Parameter_Instance_14;
            if (null != result)
            {
               result.active = property_active_Detox_ScriptEditor_Parameter_active_14;
            }

         }
      /// <summary>
      /// Fetches the Transform on each call instead of caching it. It returns (0, 0, 0) when
      /// SpitCollider is missing, so a caller cannot tell a missing object from one at the origin.
      /// </summary>
      UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_18_Get_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_18 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_18.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            { return result.position; }

            return new Vector3( (float)0, (float)0, (float)0 );
         }
      /// <summary>
      /// Writes position_18 to SpitCollider's Transform, and skips the write when the object or its
      /// Transform is absent.
      /// </summary>
      void property_position_Detox_ScriptEditor_Parameter_position_18_Set_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_18 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_18.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            {
               result.position = property_position_Detox_ScriptEditor_Parameter_position_18;
            }

         }
      /// <summary>
      /// Same read pattern for SausageCollider. Relay_In_20 takes its Y from here, so a missing
      /// SausageCollider yields a Y of 0 for the hit position.
      /// </summary>
      UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_19_Get_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_19 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_19.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            { return result.position; }

            return new Vector3( (float)0, (float)0, (float)0 );
         }
      /// <summary>
      /// Writes position_19 to SausageCollider's Transform under the same null checks.
      /// </summary>
      void property_position_Detox_ScriptEditor_Parameter_position_19_Set_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_19 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_19.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            {
               result.position = property_position_Detox_ScriptEditor_Parameter_position_19;
            }

         }
      /// <summary>
      /// Reads HitAnimation's position; UpdateEditorValues calls it each frame.
      /// </summary>
      UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_22_Get_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_22 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_22.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            { return result.position; }

            return new Vector3( (float)0, (float)0, (float)0 );
         }
      /// <summary>
      /// Moves HitAnimation to position_22. Relay_In_17 assigns that field immediately before
      /// calling this, so the Transform receives the freshly built vector.
      /// </summary>
      void property_position_Detox_ScriptEditor_Parameter_position_22_Set_Refresh()
         {
            UnityEngine.Transform result = null;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_22 != null)
            { result = property_position_Detox_ScriptEditor_Parameter_Instance_22.GetComponent<UnityEngine.Transform>(); }

            if (null != result)
            {
               result.position = property_position_Detox_ScriptEditor_Parameter_position_22;
            }

         }
      /// <summary>
      /// Called from Start. It resolves scene objects by name and wires the trigger subscriptions.
      /// GameObject.Find only returns active objects, so an object that is inactive at this point
      /// stays null; this private method has no other caller, so nothing repeats the lookup later.
      /// </summary>
      void SyncUnityHooks()
         {
            // In Unity's usual order, OnEnable has already set m_RegisteredForEvents to true
            // before Start calls this. On the first run each lookup therefore happens because its
            // field is still null.
            if (null == property_active_Detox_ScriptEditor_Parameter_Instance_14 || !m_RegisteredForEvents)
               property_active_Detox_ScriptEditor_Parameter_Instance_14 = GameObject.Find("HitAnimation");
            if (property_active_Detox_ScriptEditor_Parameter_Instance_14_previous != property_active_Detox_ScriptEditor_Parameter_Instance_14 || !m_RegisteredForEvents)
               property_active_Detox_ScriptEditor_Parameter_Instance_14_previous = property_active_Detox_ScriptEditor_Parameter_Instance_14;
            if (null == property_position_Detox_ScriptEditor_Parameter_Instance_18 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_18 = GameObject.Find("SpitCollider");
            if (property_position_Detox_ScriptEditor_Parameter_Instance_18_previous != property_position_Detox_ScriptEditor_Parameter_Instance_18 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_18_previous = property_position_Detox_ScriptEditor_Parameter_Instance_18;
            if (null == property_position_Detox_ScriptEditor_Parameter_Instance_19 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_19 = GameObject.Find("SausageCollider");
            if (property_position_Detox_ScriptEditor_Parameter_Instance_19_previous != property_position_Detox_ScriptEditor_Parameter_Instance_19 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_19_previous = property_position_Detox_ScriptEditor_Parameter_Instance_19;
            if (null == property_position_Detox_ScriptEditor_Parameter_Instance_22 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_22 = GameObject.Find("HitAnimation");
            if (property_position_Detox_ScriptEditor_Parameter_Instance_22_previous != property_position_Detox_ScriptEditor_Parameter_Instance_22 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_22_previous = property_position_Detox_ScriptEditor_Parameter_Instance_22;
            // At this point SyncEventListeners only compares the four bridge _previous fields
            // again; the trigger wiring happens further down.
            SyncEventListeners();

            // The next lookups feed node inputs: the PosY01 and PosY02 animators, the PosX trigger
            // target, and Sausage with its MaxLeft and MaxRight borders.
            if (null == local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_3_UnityEngine_GameObject = GameObject.Find("PosY01");
            if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
            if (null == local_4_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_4_UnityEngine_GameObject = GameObject.Find("PosY02");
            if (local_4_UnityEngine_GameObject_previous != local_4_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_4_UnityEngine_GameObject_previous = local_4_UnityEngine_GameObject;
            if (null == local_7_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_7_UnityEngine_GameObject = GameObject.Find("PosX");
            if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
            if (null == local_10_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_10_UnityEngine_GameObject = GameObject.Find("Sausage");
            if (local_10_UnityEngine_GameObject_previous != local_10_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_10_UnityEngine_GameObject_previous = local_10_UnityEngine_GameObject;
            if (null == local_11_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_11_UnityEngine_GameObject = GameObject.Find("MaxLeft");
            if (local_11_UnityEngine_GameObject_previous != local_11_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_11_UnityEngine_GameObject_previous = local_11_UnityEngine_GameObject;
            if (null == local_12_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_12_UnityEngine_GameObject = GameObject.Find("MaxRight");
            if (local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject;
            // SausageCollider is one of the two objects whose trigger events drive the graph. It
            // is also sensor1 in Relay_In_94.
            if (null == local_13_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_13_UnityEngine_GameObject = GameObject.Find("SausageCollider");
            // When the cached object changes, the handlers are detached from the old object before
            // being attached to the new one. Each handler therefore stays subscribed once, and an
            // object that is no longer cached stops calling in.
            if (local_13_UnityEngine_GameObject_previous != local_13_UnityEngine_GameObject || !m_RegisteredForEvents)
            {
               if (null != local_13_UnityEngine_GameObject_previous)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject_previous.GetComponent<uScript_Trigger2D>();
                  if (null !=tr_component)
                  {
                     tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger -= Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_16;
                  }

               }
               local_13_UnityEngine_GameObject_previous = local_13_UnityEngine_GameObject;
               if (null != local_13_UnityEngine_GameObject)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
                  // Adds a uScript_Trigger2D if the object has none. The subscription below
                  // therefore does not depend on the component having been placed in the scene
                  // beforehand.
                  if (null == tr_component)
                  { tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.AddComponent<uScript_Trigger2D>();}
                  if (null != tr_component)
                  {
                     tr_component.OnEnterTrigger += Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger += Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger += Instance_WhileInsideTrigger_16;
                  }

               }

            }
            // Sound sources: Airball is played before the lose node, SpikeDown on touch,
            // SpikeMoving at level start, and Spike at the end of the win chain.
            if (null == local_34_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_34_UnityEngine_GameObject = GameObject.Find("Airball");
            if (local_34_UnityEngine_GameObject_previous != local_34_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_34_UnityEngine_GameObject_previous = local_34_UnityEngine_GameObject;
            if (null == local_35_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_35_UnityEngine_GameObject = GameObject.Find("SpikeDown");
            if (local_35_UnityEngine_GameObject_previous != local_35_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_35_UnityEngine_GameObject_previous = local_35_UnityEngine_GameObject;
            if (null == local_36_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_36_UnityEngine_GameObject = GameObject.Find("SpikeMoving");
            if (local_36_UnityEngine_GameObject_previous != local_36_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_36_UnityEngine_GameObject_previous = local_36_UnityEngine_GameObject;
            if (null == local_37_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_37_UnityEngine_GameObject = GameObject.Find("Spike");
            if (local_37_UnityEngine_GameObject_previous != local_37_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_37_UnityEngine_GameObject_previous = local_37_UnityEngine_GameObject;
            // DepthCollider gets the same detach-then-attach steps, wired to the _31 handlers.
            if (null == local_41_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_41_UnityEngine_GameObject = GameObject.Find("DepthCollider");
            if (local_41_UnityEngine_GameObject_previous != local_41_UnityEngine_GameObject || !m_RegisteredForEvents)
            {
               if (null != local_41_UnityEngine_GameObject_previous)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject_previous.GetComponent<uScript_Trigger2D>();
                  if (null !=tr_component)
                  {
                     tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_31;
                     tr_component.OnExitTrigger -= Instance_OnExitTrigger_31;
                     tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_31;
                  }

               }
               local_41_UnityEngine_GameObject_previous = local_41_UnityEngine_GameObject;
               if (null != local_41_UnityEngine_GameObject)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
                  if (null == tr_component)
                  { tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject.AddComponent<uScript_Trigger2D>();}
                  if (null != tr_component)
                  {
                     tr_component.OnEnterTrigger += Instance_OnEnterTrigger_31;
                     tr_component.OnExitTrigger += Instance_OnExitTrigger_31;
                     tr_component.WhileInsideTrigger += Instance_WhileInsideTrigger_31;
                  }

               }

            }
            // SpitCollider is the object that both trigger entrants are compared against, and it
            // is the second sensor in Relay_In_94.
            if (null == local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_43_UnityEngine_GameObject = GameObject.Find("SpitCollider");
            if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject;
            // local_44 and local_45 have no lookup; only their _previous fields are synced here,
            // because trigger events fill the objects themselves.
            if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject;
            if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject;
         }
      /// <summary>
      /// Called from OnEnable. It makes no lookups and only resyncs _previous fields and trigger
      /// subscriptions for objects already cached. On the first enable nothing is cached yet, so
      /// nothing is subscribed. After a disable and enable cycle the flag is false, so both trigger
      /// objects are detached and attached again.
      /// </summary>
      void RegisterForUnityHooks()
         {
            if (property_active_Detox_ScriptEditor_Parameter_Instance_14_previous != property_active_Detox_ScriptEditor_Parameter_Instance_14 || !m_RegisteredForEvents)
               property_active_Detox_ScriptEditor_Parameter_Instance_14_previous = property_active_Detox_ScriptEditor_Parameter_Instance_14;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_18_previous != property_position_Detox_ScriptEditor_Parameter_Instance_18 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_18_previous = property_position_Detox_ScriptEditor_Parameter_Instance_18;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_19_previous != property_position_Detox_ScriptEditor_Parameter_Instance_19 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_19_previous = property_position_Detox_ScriptEditor_Parameter_Instance_19;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_22_previous != property_position_Detox_ScriptEditor_Parameter_Instance_22 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_22_previous = property_position_Detox_ScriptEditor_Parameter_Instance_22;
            SyncEventListeners();

            if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
            if (local_4_UnityEngine_GameObject_previous != local_4_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_4_UnityEngine_GameObject_previous = local_4_UnityEngine_GameObject;
            if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
            if (local_10_UnityEngine_GameObject_previous != local_10_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_10_UnityEngine_GameObject_previous = local_10_UnityEngine_GameObject;
            if (local_11_UnityEngine_GameObject_previous != local_11_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_11_UnityEngine_GameObject_previous = local_11_UnityEngine_GameObject;
            if (local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject;
            // After OnDisable, this forced branch reattaches the handlers that
            // UnregisterEventListeners removed. The detach that comes first keeps them from being
            // doubled.
            if (local_13_UnityEngine_GameObject_previous != local_13_UnityEngine_GameObject || !m_RegisteredForEvents)
            {
               if (null != local_13_UnityEngine_GameObject_previous)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject_previous.GetComponent<uScript_Trigger2D>();
                  if (null !=tr_component)
                  {
                     tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger -= Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_16;
                  }

               }
               local_13_UnityEngine_GameObject_previous = local_13_UnityEngine_GameObject;
               if (null != local_13_UnityEngine_GameObject)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
                  if (null == tr_component)
                  { tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.AddComponent<uScript_Trigger2D>();}
                  if (null != tr_component)
                  {
                     tr_component.OnEnterTrigger += Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger += Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger += Instance_WhileInsideTrigger_16;
                  }

               }

            }
            if (local_34_UnityEngine_GameObject_previous != local_34_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_34_UnityEngine_GameObject_previous = local_34_UnityEngine_GameObject;
            if (local_35_UnityEngine_GameObject_previous != local_35_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_35_UnityEngine_GameObject_previous = local_35_UnityEngine_GameObject;
            if (local_36_UnityEngine_GameObject_previous != local_36_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_36_UnityEngine_GameObject_previous = local_36_UnityEngine_GameObject;
            if (local_37_UnityEngine_GameObject_previous != local_37_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_37_UnityEngine_GameObject_previous = local_37_UnityEngine_GameObject;
            if (local_41_UnityEngine_GameObject_previous != local_41_UnityEngine_GameObject || !m_RegisteredForEvents)
            {
               if (null != local_41_UnityEngine_GameObject_previous)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject_previous.GetComponent<uScript_Trigger2D>();
                  if (null !=tr_component)
                  {
                     tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_31;
                     tr_component.OnExitTrigger -= Instance_OnExitTrigger_31;
                     tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_31;
                  }

               }
               local_41_UnityEngine_GameObject_previous = local_41_UnityEngine_GameObject;
               if (null != local_41_UnityEngine_GameObject)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
                  if (null == tr_component)
                  { tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject.AddComponent<uScript_Trigger2D>();}
                  if (null != tr_component)
                  {
                     tr_component.OnEnterTrigger += Instance_OnEnterTrigger_31;
                     tr_component.OnExitTrigger += Instance_OnExitTrigger_31;
                     tr_component.WhileInsideTrigger += Instance_WhileInsideTrigger_31;
                  }

               }

            }
            if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject;
            if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject;
            if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
               local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject;
         }
      /// <summary>
      /// Resyncs only the four bridge _previous fields. Update calls it every frame, and both hook
      /// methods call it as well.
      /// </summary>
      void SyncEventListeners()
         {
            if (property_active_Detox_ScriptEditor_Parameter_Instance_14_previous != property_active_Detox_ScriptEditor_Parameter_Instance_14 || !m_RegisteredForEvents)
               property_active_Detox_ScriptEditor_Parameter_Instance_14_previous = property_active_Detox_ScriptEditor_Parameter_Instance_14;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_18_previous != property_position_Detox_ScriptEditor_Parameter_Instance_18 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_18_previous = property_position_Detox_ScriptEditor_Parameter_Instance_18;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_19_previous != property_position_Detox_ScriptEditor_Parameter_Instance_19 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_19_previous = property_position_Detox_ScriptEditor_Parameter_Instance_19;
            if (property_position_Detox_ScriptEditor_Parameter_Instance_22_previous != property_position_Detox_ScriptEditor_Parameter_Instance_22 || !m_RegisteredForEvents)
               property_position_Detox_ScriptEditor_Parameter_Instance_22_previous = property_position_Detox_ScriptEditor_Parameter_Instance_22;
         }
      /// <summary>
      /// Called from OnDisable. It detaches from the cached trigger objects but keeps the fields,
      /// so the next OnEnable can reattach to the same objects without a new lookup.
      /// </summary>
      void UnregisterEventListeners()
         {
            if (null != local_13_UnityEngine_GameObject)
            {
               uScript_Trigger2D tr_component = null;
               tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
               if (null != tr_component)
               {
                  tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_16;
                  tr_component.OnExitTrigger -= Instance_OnExitTrigger_16;
                  tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_16;
               }

            }
            if (null != local_41_UnityEngine_GameObject)
            {
               uScript_Trigger2D tr_component = null;
               tr_component = (uScript_Trigger2D)local_41_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
               if (null != tr_component)
               {
                  tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_31;
                  tr_component.OnExitTrigger -= Instance_OnExitTrigger_31;
                  tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_31;
               }

            }
         }
      /// <summary>
      /// Sends each variable to the master component under two keys, a script-and-node key and an
      /// ID string, so the editor can show current values. It runs every frame from Update and
      /// again just before a breakpoint pause.
      /// </summary>
      void UpdateEditorValues()
         {
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:3", local_3_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("308cefe7-c855-48db-80d6-abd5d7d4a041", local_3_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:4", local_4_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("37a77fcf-08ef-49d4-a9ae-384833294bb0", local_4_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:6", local_6_System_String);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("5ee9cf68-29d5-4742-97b6-d904997d08c6", local_6_System_String);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:7", local_7_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("b517c959-d08f-4d54-97f1-ac62eff9fdd6", local_7_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:10", local_10_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("ef7f45ae-5eba-4e5a-93e9-c3937a81fcc5", local_10_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:11", local_11_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("0a91cfcf-6263-495c-828d-3e67883da9a7", local_11_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:12", local_12_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("3cb753e1-af26-4d40-91a4-affac85d1b07", local_12_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:13", local_13_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("5af42714-f1f1-4afa-b2d3-6a1e39656203", local_13_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:21", local_21_System_Single);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("e8abc4db-56eb-495c-9ea7-1a0799c88b85", local_21_System_Single);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:24", local_24_System_Boolean);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("d0c6b725-d5b2-4899-93b4-c27d5b3c0b29", local_24_System_Boolean);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:27", local_27_System_Int32);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("98457b62-5339-43b0-b8a2-42302fff8190", local_27_System_Int32);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:34", local_34_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("ff55461c-6dd2-4fd2-a9d0-8d5d81a3d895", local_34_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:35", local_35_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("680b43bc-096c-4887-8d28-6e881f716b07", local_35_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:36", local_36_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("fe036b76-2ca4-463c-bde3-04978ab53edf", local_36_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:37", local_37_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("785f5c7d-b151-439a-b4d4-a3e66989b987", local_37_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:41", local_41_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("fef7f52a-707f-4de5-8db4-9ec673832d88", local_41_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:43", local_43_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("f9344c36-6012-4a92-8ff1-b638b2cf5fb3", local_43_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:44", local_44_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("0db9165a-634c-464e-b42c-b934a6279e6b", local_44_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("Level121.uscript:45", local_45_UnityEngine_GameObject);
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("e94b8b41-45f8-48dc-8f16-0b11579fd164", local_45_UnityEngine_GameObject);
            // The bridge values are reported under one key each. They are read live from the scene
            // objects through the Get_Refresh methods, not from the buffer fields.
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("ff5b3d08-607b-45c6-9cd6-7c5deed94f89", property_active_Detox_ScriptEditor_Parameter_active_14_Get_Refresh ());
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("dd33721e-a238-4dba-b9b9-ce4f14095033", property_position_Detox_ScriptEditor_Parameter_position_18_Get_Refresh ());
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("5571bc73-7137-4d3c-9f63-0daaf002bb0b", property_position_Detox_ScriptEditor_Parameter_position_19_Get_Refresh ());
            uScript_MasterComponent.LatestMasterComponent . UpdateNodeValue ("7e77f1e1-4056-41c8-b22e-be67658e29fc", property_position_Detox_ScriptEditor_Parameter_position_22_Get_Refresh ());
         }
      /// <summary>
      /// Returns true when the calling relay must stop. A relay whose ID is a breakpoint stops the
      /// first time and stores itself. On the second call, made from Update, it finds its own ID in
      /// CurrentBreakpoint, clears it and runs. Trace: Relay_In_9 stops, the editor pauses, the
      /// next Update calls Relay_In_9, this returns false, and the node runs.
      /// </summary>
      bool CheckDebugBreak (string guid, string name, ContinueExecution method)
         {
            // Stops every relay while a break is pending, including trigger events that arrive
            // meanwhile. Those calls are dropped, not queued.
            if (m_Breakpoint)
               return true;

            if (uScript_MasterComponent.FindBreakpoint(guid))
            {
               // A matching ID marks the resumed call, so the break is cleared and the relay
               // proceeds past this check.
               if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
               {
                  uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = String.Empty;
               }
               else
               {
                  uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
                  // Editor values are refreshed before the pause so the inspector shows the state
                  // at the node that broke.
                  UpdateEditorValues();
                  Debug.Log("uScript BREAK Node:" + name + " ((Time: " + Time.time);
                  // Debug.Break pauses play mode in the Unity editor; the stored continuation
                  // waits for the next Update after the game resumes.
                  Debug.Break();
                  // Storing method.Invoke lets Update call back into exactly the relay that
                  // stopped.
                  m_ContinueExecution = method.Invoke;
                  m_Breakpoint = true;
                  return true;
               }
            }
            return false;
         }

      //EVENTS
      public void Awake ()
         {
            // The GameEvents node gets its Awake before the four handlers are attached. OnDestroy
            // removes the same four handlers.
            logic_GameEvents_GameEvents_0 . Awake ();
            logic_GameEvents_GameEvents_0.Level_Start += GameEvents_Level_Start_0;
            logic_GameEvents_GameEvents_0.On_Update += GameEvents_On_Update_0;
            logic_GameEvents_GameEvents_0.On_Touch_Down += GameEvents_On_Touch_Down_0;
            logic_GameEvents_GameEvents_0.Time_Over += GameEvents_Time_Over_0;
         }
      /// <summary>
      /// Counts relay calls since the last reset. Update and each trigger handler reset it when
      /// they start, so the limit applies to the chain that follows one frame or one event.
      /// </summary>
      private int relayCallCount=0;
      /// <summary>
      /// A relay that is reached once the count has hit this limit logs a possible-infinite-loop
      /// warning instead of running its node.
      /// </summary>
      const int MaxRelayCallCount=1000;


      /// <summary>
      /// SyncUnityHooks runs before GameEvents.Start, so the cached objects are already in place if
      /// that call leads into a relay.
      /// </summary>
      public void Start ()
         {
            // Relies on the null checks rather than on the flag, since OnEnable normally runs
            // first and has already set the flag.
            SyncUnityHooks();
            m_RegisteredForEvents = true;
            logic_GameEvents_GameEvents_0 . Start ();
         }

      /// <summary>
      /// This path only resyncs what is already cached; the name lookups live in SyncUnityHooks,
      /// which runs from Start.
      /// </summary>
      public void OnEnable ()
         {
            RegisterForUnityHooks();
            m_RegisteredForEvents = true;
            logic_GameEvents_GameEvents_0 . OnEnable ();
         }

      /// <summary>
      /// Forwards to GameEvents first, then drops the trigger subscriptions and clears the flag so
      /// that the next OnEnable rewires everything.
      /// </summary>
      public void OnDisable ()
         {
            logic_GameEvents_GameEvents_0 . OnDisable ();
            UnregisterEventListeners();
            m_RegisteredForEvents = false;
         }

      /// <summary>
      /// A frame that resumes a breakpoint does only that. Otherwise it refreshes editor values,
      /// resyncs the bridges and lets GameEvents do its per-frame work.
      /// </summary>
      public void Update ()
         {
            // Clears the counter for this frame's chains while it is still under the limit.
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;

            if (null != m_ContinueExecution)
            {
               ContinueExecution method = m_ContinueExecution;
               // The stored relay is cleared and the break flag dropped before the call.
               // CheckDebugBreak therefore does not stop the relay again at its m_Breakpoint test,
               // and a new break reached inside the call can be stored.
               m_ContinueExecution = null;
               m_Breakpoint = false;
               method();
            }
            else
            {
               UpdateEditorValues();
               SyncEventListeners();
               logic_GameEvents_GameEvents_0 . Update ();
            }
         }

      /// <summary>
      /// Tears down GameEvents and then removes the four handlers that Awake attached.
      /// </summary>
      public void OnDestroy ()
         {
            logic_GameEvents_GameEvents_0 . OnDestroy ();
            logic_GameEvents_GameEvents_0.Level_Start -= GameEvents_Level_Start_0;
            logic_GameEvents_GameEvents_0.On_Update -= GameEvents_On_Update_0;
            logic_GameEvents_GameEvents_0.On_Touch_Down -= GameEvents_On_Touch_Down_0;
            logic_GameEvents_GameEvents_0.Time_Over -= GameEvents_Time_Over_0;
         }

      /// <summary>
      /// Trigger callbacks can arrive outside Update, so each one resets the counter, records the
      /// reported object and then passes control to its relay.
      /// </summary>
      void Instance_OnEnterTrigger_16(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            // The relay reads this field, not the event args, so the assignment must come before
            // the call.
            event_UnityEngine_GameObject_GameObject_16 = e.GameObject;
            Relay_OnEnterTrigger_16();
         }

      void Instance_OnExitTrigger_16(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            event_UnityEngine_GameObject_GameObject_16 = e.GameObject;
            Relay_OnExitTrigger_16();
         }

      void Instance_WhileInsideTrigger_16(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            event_UnityEngine_GameObject_GameObject_16 = e.GameObject;
            Relay_WhileInsideTrigger_16();
         }

      /// <summary>
      /// The _31 handlers repeat the same steps for DepthCollider, writing
      /// event_UnityEngine_GameObject_GameObject_31.
      /// </summary>
      void Instance_OnEnterTrigger_31(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            event_UnityEngine_GameObject_GameObject_31 = e.GameObject;
            Relay_OnEnterTrigger_31();
         }

      void Instance_OnExitTrigger_31(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            event_UnityEngine_GameObject_GameObject_31 = e.GameObject;
            Relay_OnExitTrigger_31();
         }

      void Instance_WhileInsideTrigger_31(object o, uScript_Trigger2D.TriggerEventArgs e)
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;
            event_UnityEngine_GameObject_GameObject_31 = e.GameObject;
            Relay_WhileInsideTrigger_31();
         }

      /// <summary>
      /// The GameEvents handlers ignore their args and pass straight to the matching relay.
      /// </summary>
      void GameEvents_Level_Start_0(object o, GameEvents.LogicEventArgs e)
         {
            Relay_Level_Start_0();
         }

      void GameEvents_On_Update_0(object o, GameEvents.LogicEventArgs e)
         {
            Relay_On_Update_0();
         }

      void GameEvents_On_Touch_Down_0(object o, GameEvents.LogicEventArgs e)
         {
            Relay_On_Touch_Down_0();
         }

      void GameEvents_Time_Over_0(object o, GameEvents.LogicEventArgs e)
         {
            Relay_Time_Over_0();
         }

   /// <summary>
   /// Level start runs three relays in this order: random X for Sausage, HitAnimation hidden, and
   /// the SpikeMoving sound started with its ID kept in local_27.
   /// </summary>
   void Relay_Level_Start_0()
      {
         // The check uses the count before the increment. With a limit of 1000, the 1000th call in
         // a chain still runs (999 < 1000) and the 1001st logs the warning.
         if (relayCallCount++ < MaxRelayCallCount)
         {
            // On a breakpoint the relay returns here and is re-entered from Update; the increment
            // above has already been counted.
            if (CheckDebugBreak("172a5c0e-817a-47d1-8596-e5720f42edb9", "Game_Events", Relay_Level_Start_0))
               return;

            Relay_In_9();
            Relay_False_15();
            Relay_In_26();


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// The update event only counts toward the limit and offers a breakpoint; no node follows it.
   /// </summary>
   void Relay_On_Update_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("172a5c0e-817a-47d1-8596-e5720f42edb9", "Game_Events", Relay_On_Update_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// On touch, both PosY animators are stopped, the stored sound is faded, SpikeDown is played and
   /// can lead on to disabling touch events, and then the game timer stops. The relays run in the
   /// order listed.
   /// </summary>
   void Relay_On_Touch_Down_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("172a5c0e-817a-47d1-8596-e5720f42edb9", "Game_Events", Relay_On_Touch_Down_0))
               return;

            Relay_In_1();
            Relay_In_2();
            Relay_In_28();
            Relay_In_29();
            Relay_In_38();


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Like On_Update, the time-over event only counts toward the limit and offers a breakpoint.
   /// </summary>
   void Relay_Time_Over_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("172a5c0e-817a-47d1-8596-e5720f42edb9", "Game_Events", Relay_Time_Over_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Stops the animator on PosY01 and, when the node reports Out, sets the PosX trigger.
   /// </summary>
   void Relay_In_1()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("908ef8a2-0461-4d23-92e8-1c93706a2a7e", "Stop_Animator", Relay_In_1))
               return;

            if (local_3_UnityEngine_GameObject_previous != local_3_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject; }
            // The cached object is copied into the node input after its _previous sync; a null
            // object is passed on as null.
            logic_uScriptAct_AnimStop_animator_1 = local_3_UnityEngine_GameObject;



            logic_uScriptAct_AnimStop_uScriptAct_AnimStop_1.In(logic_uScriptAct_AnimStop_animator_1);

            // Relay_In_5 follows only this first animator stop, not the PosY02 one.
            if (logic_uScriptAct_AnimStop_uScriptAct_AnimStop_1.Out)
            {
               Relay_In_5();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Stop Animator" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Same stop for PosY02. Its Out flag is not followed, so nothing chains from here.
   /// </summary>
   void Relay_In_2()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("ab21792c-11c1-4e5c-b14d-1e151b1d2644", "Stop_Animator", Relay_In_2))
               return;

            if (local_4_UnityEngine_GameObject_previous != local_4_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_4_UnityEngine_GameObject_previous = local_4_UnityEngine_GameObject; }
            logic_uScriptAct_AnimStop_animator_2 = local_4_UnityEngine_GameObject;



            logic_uScriptAct_AnimStop_uScriptAct_AnimStop_2.In(logic_uScriptAct_AnimStop_animator_2);




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Stop Animator" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Sets the animator trigger named by local_6 on the PosX object.
   /// </summary>
   void Relay_In_5()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("9ad2436d-83f3-41ac-86a8-be98fb399c1a", "Set_Trigger", Relay_In_5))
               return;

            if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject; }
            logic_uScriptAct_AnimSetTrigger_animator_5 = local_7_UnityEngine_GameObject;
            // The name is copied on every call, so a change to local_6 applies from the next call
            // on.
            logic_uScriptAct_AnimSetTrigger_name_5 = local_6_System_String;



            logic_uScriptAct_AnimSetTrigger_uScriptAct_AnimSetTrigger_5.In(logic_uScriptAct_AnimSetTrigger_animator_5, logic_uScriptAct_AnimSetTrigger_name_5);




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Set Trigger" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Reached only from Relay_In_17, after HitAnimation has been moved and shown.
   /// </summary>
   void Relay_In_8()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("fbb2d310-8b02-4be6-b94a-3d2156f1106e", "Win_Level", Relay_In_8))
               return;




            logic_uScriptAct_GameWinLevel_uScriptAct_GameWinLevel_8.In();




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Win Level" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Places Sausage through the SetRandomPositionX node, with MaxLeft and MaxRight as the border
   /// objects.
   /// </summary>
   void Relay_In_9()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("75ad9054-8002-4291-8838-b8eb96ecb0a9", "Random_Position_X", Relay_In_9))
               return;

            // The target array is filled through a running index, which ends at 1 here. On the
            // first call Length is 0, and 0 <= 0, so the array is resized to 1. Later calls find
            // Length 1 and reuse slot 0.
            int index = 0;
            if (local_10_UnityEngine_GameObject_previous != local_10_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_10_UnityEngine_GameObject_previous = local_10_UnityEngine_GameObject; }
            if (logic_uScriptAct_SetRandomPositionX_Target_9.Length <= index)
            {
               Array.Resize (ref logic_uScriptAct_SetRandomPositionX_Target_9, index + 1);
            }
            logic_uScriptAct_SetRandomPositionX_Target_9[index++] = local_10_UnityEngine_GameObject;
            if (local_11_UnityEngine_GameObject_previous != local_11_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_11_UnityEngine_GameObject_previous = local_11_UnityEngine_GameObject; }
            logic_uScriptAct_SetRandomPositionX_LeftBorder_9 = local_11_UnityEngine_GameObject;
            if (local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject; }
            logic_uScriptAct_SetRandomPositionX_RightBorder_9 = local_12_UnityEngine_GameObject;




            // The size, space, MinX and MaxX arguments are still 0 and useCollider is false, since
            // nothing assigns them.
            logic_uScriptAct_SetRandomPositionX_uScriptAct_SetRandomPositionX_9.In(logic_uScriptAct_SetRandomPositionX_Target_9, logic_uScriptAct_SetRandomPositionX_size_9, logic_uScriptAct_SetRandomPositionX_useCollider_9, logic_uScriptAct_SetRandomPositionX_space_9, logic_uScriptAct_SetRandomPositionX_MinX_9, logic_uScriptAct_SetRandomPositionX_MaxX_9, logic_uScriptAct_SetRandomPositionX_LeftBorder_9, logic_uScriptAct_SetRandomPositionX_RightBorder_9, logic_uScriptAct_SetRandomPositionX_useObjects_9);




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Random Position X" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Makes HitAnimation active. The node's True sets Target_15 through its out parameter; the
   /// value is copied to the bridge field and then pushed to the object.
   /// </summary>
   void Relay_True_15()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("05c3711a-f489-44b0-862c-5b3c058ff007", "Set_Bool", Relay_True_15))
               return;








            logic_uScriptAct_SetBool_uScriptAct_SetBool_15.True(out logic_uScriptAct_SetBool_Target_15);

            property_active_Detox_ScriptEditor_Parameter_active_14 = logic_uScriptAct_SetBool_Target_15;
            // Without this refresh the bridge field would change but the scene object would keep
            // its old active state.
            property_active_Detox_ScriptEditor_Parameter_active_14_Set_Refresh();


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Set Bool" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Level-start counterpart: hides HitAnimation through the same bridge by using the node's
   /// False.
   /// </summary>
   void Relay_False_15()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("05c3711a-f489-44b0-862c-5b3c058ff007", "Set_Bool", Relay_False_15))
               return;








            logic_uScriptAct_SetBool_uScriptAct_SetBool_15.False(out logic_uScriptAct_SetBool_Target_15);

            property_active_Detox_ScriptEditor_Parameter_active_14 = logic_uScriptAct_SetBool_Target_15;
            property_active_Detox_ScriptEditor_Parameter_active_14_Set_Refresh();


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Set Bool" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// The trigger relays do not increment relayCallCount themselves; counting starts at the Equals
   /// relay they call.
   /// </summary>
   void Relay_OnEnterTrigger_16()
      {
         if (CheckDebugBreak("b3d09fdc-5d5b-4a8f-ab29-f35042afd8bb", "Trigger_Event__2D_", Relay_OnEnterTrigger_16))
            return;

         // The entering object becomes local_44 for the comparison in Relay_In_42.
         local_44_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_16;
         if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject; }


         // Only the enter event continues into the graph.
         Relay_In_42();
      }

   /// <summary>
   /// Exit and stay events only record the object in local_44; no node follows them.
   /// </summary>
   void Relay_OnExitTrigger_16()
      {
         if (CheckDebugBreak("b3d09fdc-5d5b-4a8f-ab29-f35042afd8bb", "Trigger_Event__2D_", Relay_OnExitTrigger_16))
            return;

         local_44_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_16;
         if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject; }

      }

   void Relay_WhileInsideTrigger_16()
      {
         if (CheckDebugBreak("b3d09fdc-5d5b-4a8f-ab29-f35042afd8bb", "Trigger_Event__2D_", Relay_WhileInsideTrigger_16))
            return;

         local_44_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_16;
         if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject; }

      }

   /// <summary>
   /// Builds HitAnimation's new position. The SpitCollider position is the Target vector, Y_17
   /// comes from local_21, and X and Z are flagged as ignored. The Output goes to HitAnimation.
   /// Then, on Out, HitAnimation is shown, the win node is called and the Spike sound is played.
   /// </summary>
   void Relay_In_17()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("74f179cd-b437-434d-995e-4c04bfa1c9cb", "Replace_Components__Vector3_", Relay_In_17))
               return;



            // Read fresh from SpitCollider each time; it is (0, 0, 0) if that object is missing.
            logic_uScriptAct_ReplaceComponentsVector3_Target_17 = property_position_Detox_ScriptEditor_Parameter_position_18_Get_Refresh();


            // Relay_In_20 filled local_21 just before calling here, so this relay depends on
            // running from that one.
            logic_uScriptAct_ReplaceComponentsVector3_Y_17 = local_21_System_Single;
            logic_uScriptAct_ReplaceComponentsVector3_uScriptAct_ReplaceComponentsVector3_17.In(logic_uScriptAct_ReplaceComponentsVector3_Target_17, logic_uScriptAct_ReplaceComponentsVector3_X_17, logic_uScriptAct_ReplaceComponentsVector3_IgnoreX_17, logic_uScriptAct_ReplaceComponentsVector3_Y_17, logic_uScriptAct_ReplaceComponentsVector3_IgnoreY_17, logic_uScriptAct_ReplaceComponentsVector3_Z_17, logic_uScriptAct_ReplaceComponentsVector3_IgnoreZ_17, out logic_uScriptAct_ReplaceComponentsVector3_Output_17);

            // Assigned before the refresh so that the new vector is what reaches HitAnimation's
            // Transform.
            property_position_Detox_ScriptEditor_Parameter_position_22 = logic_uScriptAct_ReplaceComponentsVector3_Output_17;
            property_position_Detox_ScriptEditor_Parameter_position_22_Set_Refresh();

            // HitAnimation is moved before it is shown, and the win node runs after that, followed
            // by the sound.
            if (logic_uScriptAct_ReplaceComponentsVector3_uScriptAct_ReplaceComponentsVector3_17.Out)
            {
               Relay_True_15();
               Relay_In_8();
               Relay_In_25();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Replace Components (Vector3)" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Reads the SausageCollider position, splits it with GetComponentsVector3 and keeps the Y
   /// output in local_21 for Relay_In_17. Example: a Y output of -1.2 sets local_21 to -1.2 and
   /// then Y_17 to -1.2. The X and Z outputs stay only in the node's own fields.
   /// </summary>
   void Relay_In_20()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("eaad53ab-7dc8-4e58-8658-69324002e786", "Get_Components__Vector3_", Relay_In_20))
               return;





            // A missing SausageCollider gives (0, 0, 0) here, so the derived Y would be 0.
            logic_uScriptAct_GetComponentsVector3_InputVector3_20 = property_position_Detox_ScriptEditor_Parameter_position_19_Get_Refresh();
            logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_20.In(logic_uScriptAct_GetComponentsVector3_InputVector3_20, out logic_uScriptAct_GetComponentsVector3_X_20, out logic_uScriptAct_GetComponentsVector3_Y_20, out logic_uScriptAct_GetComponentsVector3_Z_20);
            local_21_System_Single = logic_uScriptAct_GetComponentsVector3_Y_20;



            // Relay_In_17 runs only after local_21 has been written above.
            if (logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_20.Out)
            {
               Relay_In_17();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Get Components (Vector3)" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Entry to the win chain, reached from both Relay_In_42 and Relay_In_94. It sets local_24 to
   /// true and continues to Relay_In_20 when the node's SetTrue flag is set.
   /// </summary>
   void Relay_True_23()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("21d2badb-30f0-4085-8047-c4381c61e6de", "Set_Bool", Relay_True_23))
               return;








            logic_uScriptAct_SetBool_uScriptAct_SetBool_23.True(out logic_uScriptAct_SetBool_Target_23);

            // Set before the rest of the chain runs, so any later DepthCollider check in
            // Relay_In_39 already sees the new value.
            local_24_System_Boolean = logic_uScriptAct_SetBool_Target_23;

            if (logic_uScriptAct_SetBool_uScriptAct_SetBool_23.SetTrue)
            {
               Relay_In_20();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Set Bool" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Counterpart that writes the node's false result into local_24 through the same SetBool
   /// instance.
   /// </summary>
   void Relay_False_23()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("21d2badb-30f0-4085-8047-c4381c61e6de", "Set_Bool", Relay_False_23))
               return;








            logic_uScriptAct_SetBool_uScriptAct_SetBool_23.False(out logic_uScriptAct_SetBool_Target_23);

            local_24_System_Boolean = logic_uScriptAct_SetBool_Target_23;

            if (logic_uScriptAct_SetBool_uScriptAct_SetBool_23.SetTrue)
            {
               Relay_In_20();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Set Bool" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Plays the Spike sound as the last step of the win chain.
   /// </summary>
   void Relay_In_25()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("bc209535-a512-4362-8b08-c72c046bddbc", "Play_Sound", Relay_In_25))
               return;

            if (local_37_UnityEngine_GameObject_previous != local_37_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_37_UnityEngine_GameObject_previous = local_37_UnityEngine_GameObject; }
            logic_uScriptAct_SoundPlaySound_sound_25 = local_37_UnityEngine_GameObject;



            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_25.In(logic_uScriptAct_SoundPlaySound_sound_25);




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Play Sound" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Plays SpikeMoving and keeps the ID that the node returns, so that the touch relay can fade
   /// this exact sound.
   /// </summary>
   void Relay_In_26()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("5af44a6f-3380-4b30-9aeb-b583264ed3b2", "Play_Sound__ID_", Relay_In_26))
               return;

            if (local_36_UnityEngine_GameObject_previous != local_36_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_36_UnityEngine_GameObject_previous = local_36_UnityEngine_GameObject; }
            logic_uScriptAct_SoundPlaySoundId_sound_26 = local_36_UnityEngine_GameObject;



            logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_26.In(logic_uScriptAct_SoundPlaySoundId_sound_26, out logic_uScriptAct_SoundPlaySoundId_id_26);
            // This copy is what makes the ID available to Relay_In_28 later on.
            local_27_System_Int32 = logic_uScriptAct_SoundPlaySoundId_id_26;



         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Play Sound (ID)" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Fades the sound with the stored ID, using the fixed 0.15 duration.
   /// </summary>
   void Relay_In_28()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("449efff8-a4e0-420b-9cf4-3043249121eb", "Fade_Out_Sound", Relay_In_28))
               return;


            // Read at call time, so the fade uses whatever ID the most recent Relay_In_26
            // produced.
            logic_uScriptAct_FadeOutSound_id_28 = local_27_System_Int32;




            logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_28.In(logic_uScriptAct_FadeOutSound_id_28, logic_uScriptAct_FadeOutSound_Duration_28);




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Fade Out Sound" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Plays SpikeDown and, on Out, continues to the DisableTouchEvents node.
   /// </summary>
   void Relay_In_29()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("d9171dd4-3fc9-4aeb-be32-9f00741e4ffe", "Play_Sound", Relay_In_29))
               return;

            if (local_35_UnityEngine_GameObject_previous != local_35_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_35_UnityEngine_GameObject_previous = local_35_UnityEngine_GameObject; }
            logic_uScriptAct_SoundPlaySound_sound_29 = local_35_UnityEngine_GameObject;



            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_29.In(logic_uScriptAct_SoundPlaySound_sound_29);

            if (logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_29.Out)
            {
               Relay_In_30();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Play Sound" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Calls the DisableTouchEvents node, which takes no inputs.
   /// </summary>
   void Relay_In_30()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("37f4ef59-8a65-4406-b307-ecfc1fb79b41", "Disable_Touch_Events", Relay_In_30))
               return;




            logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_30.In();




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Disable Touch Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// DepthCollider entry: the entering object becomes local_45 and is checked against SpitCollider
   /// in Relay_In_32.
   /// </summary>
   void Relay_OnEnterTrigger_31()
      {
         if (CheckDebugBreak("44e97f46-bb0c-4e00-99bf-6dc77a7f6867", "Trigger_Event__2D_", Relay_OnEnterTrigger_31))
            return;

         local_45_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_31;
         if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject; }


         Relay_In_32();
      }

   /// <summary>
   /// Exit and stay events on DepthCollider only record the object.
   /// </summary>
   void Relay_OnExitTrigger_31()
      {
         if (CheckDebugBreak("44e97f46-bb0c-4e00-99bf-6dc77a7f6867", "Trigger_Event__2D_", Relay_OnExitTrigger_31))
            return;

         local_45_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_31;
         if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject; }

      }

   void Relay_WhileInsideTrigger_31()
      {
         if (CheckDebugBreak("44e97f46-bb0c-4e00-99bf-6dc77a7f6867", "Trigger_Event__2D_", Relay_WhileInsideTrigger_31))
            return;

         local_45_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_31;
         if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
         { local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject; }

      }

   /// <summary>
   /// Compares the DepthCollider entrant with SpitCollider and, on Out, asks whether the two
   /// colliders touch.
   /// </summary>
   void Relay_In_32()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("0e9acdbe-d84b-49da-9fbe-c5db697bd8bc", "Equals_GameObject", Relay_In_32))
               return;



            if (local_45_UnityEngine_GameObject_previous != local_45_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_45_UnityEngine_GameObject_previous = local_45_UnityEngine_GameObject; }
            // local_45 was written by the trigger relay just before this call.
            logic_uScriptAct_EqualsGameObject_Variable_32 = local_45_UnityEngine_GameObject;
            if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject; }
            logic_uScriptAct_EqualsGameObject_B_32 = local_43_UnityEngine_GameObject;
            logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_32.In(logic_uScriptAct_EqualsGameObject_Variable_32, logic_uScriptAct_EqualsGameObject_B_32);

            if (logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_32.Out)
            {
               Relay_In_94();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Equals GameObject" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Plays Airball and, on Out, calls the lose node. It is reached only through Relay_In_39's
   /// False output.
   /// </summary>
   void Relay_In_33()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("ea00b073-fce4-4579-a6ed-aff625a28db5", "Play_Sound", Relay_In_33))
               return;

            if (local_34_UnityEngine_GameObject_previous != local_34_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_34_UnityEngine_GameObject_previous = local_34_UnityEngine_GameObject; }
            logic_uScriptAct_SoundPlaySound_sound_33 = local_34_UnityEngine_GameObject;



            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_33.In(logic_uScriptAct_SoundPlaySound_sound_33);

            if (logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_33.Out)
            {
               Relay_In_40();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Play Sound" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Stops the game timer as the last touch step.
   /// </summary>
   void Relay_In_38()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("203d0683-470d-431d-bc54-9108bc349d7f", "Stop_Game_Timer", Relay_In_38))
               return;




            logic_uScriptAct_StopGameTimer_uScriptAct_StopGameTimer_38.In();




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Stop Game Timer" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Passes local_24 to CompareBool and follows only the False output. Example: local_24 still
   /// holds its default false, so the Airball sound and the lose node follow. Once Relay_True_23
   /// has run, it holds true and this relay goes no further.
   /// </summary>
   void Relay_In_39()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("6f1fea02-dc7c-4b45-92a8-cace3373b699", "Compare_Bool", Relay_In_39))
               return;

            // Copied at call time, so a win chain that has already started by now changes the
            // outcome.
            logic_uScriptCon_CompareBool_Bool_39 = local_24_System_Boolean;




            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_39.In(logic_uScriptCon_CompareBool_Bool_39);

            if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_39.False)
            {
               Relay_In_33();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Compare Bool" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   void Relay_In_40()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("2a870114-647a-4918-8cdb-e111eaceabbc", "Loose_Level", Relay_In_40))
               return;




            logic_uScriptAct_GameLooseLevel_uScriptAct_GameLooseLevel_40.In();




         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Loose Level" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Compares the SausageCollider entrant with SpitCollider and starts the win chain on Out.
   /// </summary>
   void Relay_In_42()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("a425d084-2286-40b7-ba0f-e68b06d60f71", "Equals_GameObject", Relay_In_42))
               return;



            if (local_44_UnityEngine_GameObject_previous != local_44_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_44_UnityEngine_GameObject_previous = local_44_UnityEngine_GameObject; }
            logic_uScriptAct_EqualsGameObject_Variable_42 = local_44_UnityEngine_GameObject;
            if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject; }
            logic_uScriptAct_EqualsGameObject_B_42 = local_43_UnityEngine_GameObject;
            logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_42.In(logic_uScriptAct_EqualsGameObject_Variable_42, logic_uScriptAct_EqualsGameObject_B_42);

            if (logic_uScriptAct_EqualsGameObject_uScriptAct_EqualsGameObject_42.Out)
            {
               Relay_True_23();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Equals GameObject" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   /// <summary>
   /// Asks the node whether the SausageCollider and SpitCollider triggers touch. Touching starts
   /// the win chain and NotTouching goes to the local_24 test. The two flags are tested one after
   /// the other and independently.
   /// </summary>
   void Relay_In_94()
      {

         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("2144ea1c-c81a-4169-a055-aa05e4c116f2", "Triggers_Touching", Relay_In_94))
               return;

            // local_13 is synced here with the same detach-then-attach steps that the hook methods
            // use, because it is also sensor1.
            if (local_13_UnityEngine_GameObject_previous != local_13_UnityEngine_GameObject || !m_RegisteredForEvents)
            {
               if (null != local_13_UnityEngine_GameObject_previous)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject_previous.GetComponent<uScript_Trigger2D>();
                  if (null !=tr_component)
                  {
                     tr_component.OnEnterTrigger -= Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger -= Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger -= Instance_WhileInsideTrigger_16;
                  }

               }
               local_13_UnityEngine_GameObject_previous = local_13_UnityEngine_GameObject;
               if (null != local_13_UnityEngine_GameObject)
               {
                  uScript_Trigger2D tr_component = null;
                  tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.GetComponent<uScript_Trigger2D>();
                  if (null == tr_component)
                  { tr_component = (uScript_Trigger2D)local_13_UnityEngine_GameObject.AddComponent<uScript_Trigger2D>();}
                  if (null != tr_component)
                  {
                     tr_component.OnEnterTrigger += Instance_OnEnterTrigger_16;
                     tr_component.OnExitTrigger += Instance_OnExitTrigger_16;
                     tr_component.WhileInsideTrigger += Instance_WhileInsideTrigger_16;
                  }

               }

            }
            // sensor1 is SausageCollider and sensor2 is SpitCollider, both taken from the cached
            // fields.
            logic_uScriptAct_Physics2DTriggersTouching_sensor1_94 = local_13_UnityEngine_GameObject;
            if (local_43_UnityEngine_GameObject_previous != local_43_UnityEngine_GameObject || !m_RegisteredForEvents)
            { local_43_UnityEngine_GameObject_previous = local_43_UnityEngine_GameObject; }
            logic_uScriptAct_Physics2DTriggersTouching_sensor2_94 = local_43_UnityEngine_GameObject;



            logic_uScriptAct_Physics2DTriggersTouching_uScriptAct_Physics2DTriggersTouching_94.In(logic_uScriptAct_Physics2DTriggersTouching_sensor1_94, logic_uScriptAct_Physics2DTriggersTouching_sensor2_94);
            if (logic_uScriptAct_Physics2DTriggersTouching_uScriptAct_Physics2DTriggersTouching_94.Touching)
            {
               Relay_True_23();
            }

            // If Touching already started the win chain, local_24 is true by now, so Relay_In_39
            // takes no branch.
            if (logic_uScriptAct_Physics2DTriggersTouching_uScriptAct_Physics2DTriggersTouching_94.NotTouching)
            {
               Relay_In_39();
            }


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level121" + ".uscript at " + "Triggers Touching" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }
}
