/*
 * Runs the tube level's event graph as a uScript logic object. Awake subscribes to four GameEvents
 * events, and each handler calls a relay method. A relay counts itself against MaxRelayCallCount
 * and may stop at a debug break before running its nodes. Level start goes to Relay_In_123, a tap
 * runs Relay_In_122 and then Relay_In_125, and a custom event from the "LastNode" object goes to
 * Relay_OnCustomEvent_129; the update and time-over relays run no node. Start finds the
 * "FlowSound", "LastNode" and "ArriveSound" objects by name and binds the custom-event handler,
 * OnDisable unbinds it, OnEnable binds it again, and OnDestroy drops the GameEvents subscriptions.
 */
using System;

//CLASSDEF
[Serializable]
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
public partial class Level049 : uScriptLogic {
   /// <summary>
   /// Counts relay calls since the last reset. Update and each event handler reset it while it is
   /// below MaxRelayCallCount.
   /// </summary>
   private int relayCallCount = 0;
   /// <summary>
   /// Each relay reads the count before incrementing it. The 1000th relay call since the last reset
   /// sees 999 and runs; the 1001st sees 1000 and logs the loop message instead of running.
   /// </summary>
   const int MaxRelayCallCount = 1000;
   /// <summary>
   /// False until Start or OnEnable have registered, and false again after OnDisable. While it is
   /// false, every _previous check forces a reassignment and the custom event listener is rebound.
   /// </summary>
   bool m_RegisteredForEvents = false;
   /// <summary>
   /// The relay to rerun when resuming from a breakpoint; null while execution is not paused.
   /// </summary>
   private ContinueExecution m_ContinueExecution = null;
   /// <summary>
   /// Cleared in Update together with m_ContinueExecution when a stopped relay is resumed.
   /// </summary>
   bool m_Breakpoint = false;
   /// <summary>
   /// The owner object given to SetParent, stored after the events object and every node have
   /// received it.
   /// </summary>
   private UnityEngine.GameObject parentGameObject = null;

   //VARIABLE DECLARATIONS
   private UnityEngine.GameObject local_5_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject[] local_6_UnityEngine_GameObjectArray = new UnityEngine.GameObject[0];
   private UnityEngine.GameObject local_7_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_9_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_10_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_11_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_12_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_14_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_15_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_16_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_17_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_19_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private System.Boolean local_31_System_Boolean = default(System.Boolean);
   private System.Boolean local_35_System_Boolean = default(System.Boolean);
   private System.String local_40_System_String = "";
   private System.String local_41_System_String = "";
   private System.String local_43_System_String = "";
   private UnityEngine.GameObject[] local_46_UnityEngine_GameObjectArray = new UnityEngine.GameObject[0];
   private UnityEngine.GameObject local_57_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_58_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private System.Single local_87_System_Single = (float)0;
   private UnityEngine.Vector3 local_90_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0, (float)0, (float)0 );
   private UnityEngine.GameObject local_92_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_98_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_100_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_101_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_102_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_103_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private System.Int32 local_108_System_Int32 = (int)0;
   private UnityEngine.GameObject local_109_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_113_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private System.String local_114_System_String = "";
   /// <summary>
   /// The id of the flow sound, written by Relay_In_116 and faded out by Relay_In_125.
   /// </summary>
   private System.Int32 local_117_System_Int32 = (int)0;
   /// <summary>
   /// Looked up as "FlowSound" (SoundFX). Played by Relay_In_116 at level start.
   /// </summary>
   private UnityEngine.GameObject local_119_UnityEngine_GameObject = default(UnityEngine.GameObject);
   /// <summary>
   /// Each _previous copy lets the hook methods tell when a local now refers to a different object.
   /// For the LastNode local, that change is when the custom-event handler moves from the old
   /// object to the new one; for the sound objects only the copy is updated.
   /// </summary>
   private UnityEngine.GameObject local_119_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_120_UnityEngine_GameObject = default(UnityEngine.GameObject);
   /// <summary>
   /// local_121 and local_124 are the two sides of the compare in Relay_In_123. They hold the same
   /// value, so the flow sound always starts at level start.
   /// </summary>
   private System.String local_121_System_String = "start";
   private System.String local_124_System_String = "start";
   /// <summary>
   /// The event name that plays the arrival sound; the tube system's arrival event is named
   /// "lastNode".
   /// </summary>
   private System.String local_126_System_String = "lastNode";
   /// <summary>
   /// Receives the name of each custom event in Relay_OnCustomEvent_129.
   /// </summary>
   private System.String local_127_System_String = "";
   /// <summary>
   /// Looked up as "LastNode". Carries the uScript_CustomEvent whose events reach Relay_OnCustomEvent_129.
   /// </summary>
   private UnityEngine.GameObject local_128_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_128_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
   /// <summary>
   /// Looked up as "ArriveSound" (SoundFX). Played by Relay_In_132 when the "lastNode" event arrives.
   /// </summary>
   private UnityEngine.GameObject local_131_UnityEngine_GameObject = default(UnityEngine.GameObject);
   private UnityEngine.GameObject local_131_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
   /// <summary>
   /// Node inputs and outputs, one set per node number. A relay copies graph locals into them just
   /// before it calls that node's In, as Relay_In_116 does with the flow sound object and its id.
   /// </summary>
   private UnityEngine.GameObject logic_uScriptAct_SoundPlaySoundId_sound_116 = default(UnityEngine.GameObject);
   private System.Int32 logic_uScriptAct_SoundPlaySoundId_id_116 = (int)0;
   private System.String logic_uScriptAct_EqualsString_Variable_123 = "";
   private System.String logic_uScriptAct_EqualsString_String_123 = "";
   private System.Int32 logic_uScriptAct_FadeOutSound_id_125 = (int)0;
   /// <summary>
   /// Duration passed to the fade node: half a second.
   /// </summary>
   private System.Single logic_uScriptAct_FadeOutSound_Duration_125 = (float)0.5;
   private System.String logic_uScriptAct_EqualsString_Variable_130 = "";
   private System.String logic_uScriptAct_EqualsString_String_130 = "";
   private UnityEngine.GameObject logic_uScriptAct_SoundPlaySound_sound_132 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject event_UnityEngine_GameObject_Sender_129 = default(UnityEngine.GameObject);
   private System.String event_UnityEngine_GameObject_EventName_129 = "";
   private UnityEngine.GameObject property_enabled_Detox_ScriptEditor_Parameter_Instance_51 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_enabled_Detox_ScriptEditor_Parameter_Instance_51_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_flowTime_Detox_ScriptEditor_Parameter_Instance_80 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_flowTime_Detox_ScriptEditor_Parameter_Instance_80_previous = default(UnityEngine.GameObject);

   private UnityEngine.GameObject property_flowTime_Detox_ScriptEditor_Parameter_Instance_85 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject property_flowTime_Detox_ScriptEditor_Parameter_Instance_85_previous = default(UnityEngine.GameObject);

   //OBJECT DECLARATIONS
   private GameEvents logic_GameEvents_GameEvents_0 = new GameEvents();
   /// <summary>
   /// One node object per graph node, created with the graph. SetParent gives each of them the
   /// owner object.
   /// </summary>
   private uScriptAct_SoundPlaySoundId logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_116 = new uScriptAct_SoundPlaySoundId( );
   private bool logic_uScriptAct_SoundPlaySoundId_Out_116 = true;
   private uScriptAct_GameDisableTouchEvents logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_122 = new uScriptAct_GameDisableTouchEvents( );
   private System.Boolean logic_uScriptAct_GameDisableTouchEvents_Out_122 = true;
   private uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_123 = new uScriptAct_EqualsString( );
   private bool logic_uScriptAct_EqualsString_Out_123 = true;
   private uScriptAct_FadeOutSound logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_125 = new uScriptAct_FadeOutSound( );
   private bool logic_uScriptAct_FadeOutSound_Out_125 = true;
   private uScriptAct_EqualsString logic_uScriptAct_EqualsString_uScriptAct_EqualsString_130 = new uScriptAct_EqualsString( );
   private bool logic_uScriptAct_EqualsString_Out_130 = true;
   private uScriptAct_SoundPlaySound logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_132 = new uScriptAct_SoundPlaySound( );
   private bool logic_uScriptAct_SoundPlaySound_Out_132 = true;
   
   /// <summary>
   /// Every node and the nested GameEvents get the same owner object. GameEvents uses it to find
   /// the uScript_GameLevelEvents it listens to.
   /// </summary>
   public override void SetParent(UnityEngine.GameObject g)
   {
      logic_GameEvents_GameEvents_0.SetParent(g);
      logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_116.SetParent(g);
      logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_122.SetParent(g);
      logic_uScriptAct_EqualsString_uScriptAct_EqualsString_123.SetParent(g);
      logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_125.SetParent(g);
      logic_uScriptAct_EqualsString_uScriptAct_EqualsString_130.SetParent(g);
      logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_132.SetParent(g);
      // The owner is kept last, after the nested GameEvents and all six nodes (116, 122, 123, 125,
      // 130, 132) have been given it.
      parentGameObject = g;
   }
   
   /// <summary>
   /// The tube-node property getters read a StartTubeNode on their Instance object and return
   /// the default when the object or the component is missing. The Instance objects are never
   /// assigned in this graph, so these getters return the defaults.
   /// </summary>
   bool property_enabled_Detox_ScriptEditor_Parameter_enabled_51_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_enabled_Detox_ScriptEditor_Parameter_Instance_51 != null)
      { result = property_enabled_Detox_ScriptEditor_Parameter_Instance_51.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.enabled; }

      return false;
   }
   
   UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_54_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54 != null)
      { result = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.drawingObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_55_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55 != null)
      { result = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.lineRendererGameObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_61_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61 != null)
      { result = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.lineRendererGameObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_63_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63 != null)
      { result = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.drawingObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_65_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65 != null)
      { result = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.lineRendererGameObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_67_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67 != null)
      { result = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.drawingObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_69_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69 != null)
      { result = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.lineRendererGameObject; }

      return default(UnityEngine.GameObject);
   }
   
   UnityEngine.GameObject property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_71_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71 != null)
      { result = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.drawingObject; }

      return default(UnityEngine.GameObject);
   }
   
   float property_piecesPerDistance_Detox_ScriptEditor_Parameter_piecesPerDistance_78_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78 != null)
      { result = property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.piecesPerDistance; }

      return (float)0;
   }
   
   float property_waterRadius_Detox_ScriptEditor_Parameter_waterRadius_79_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79 != null)
      { result = property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.waterRadius; }

      return (float)0;
   }
   
   float property_flowTime_Detox_ScriptEditor_Parameter_flowTime_80_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_flowTime_Detox_ScriptEditor_Parameter_Instance_80 != null)
      { result = property_flowTime_Detox_ScriptEditor_Parameter_Instance_80.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.flowTime; }

      return (float)0;
   }
   
   float property_flowTime_Detox_ScriptEditor_Parameter_flowTime_85_Get_Refresh()
   {
      StartTubeNode result = null;
      if (property_flowTime_Detox_ScriptEditor_Parameter_Instance_85 != null)
      { result = property_flowTime_Detox_ScriptEditor_Parameter_Instance_85.GetComponent<StartTubeNode>(); }

      if (null != result)
      { return result.flowTime; }

      return (float)0;
   }
   
   // Here we define links that you should sync whenever we might make a
   // change that could affect unity hooks.
   private void SyncUnityHooks()
   {
      // The property Instance copies are brought in step first, before any object is looked up.
      SyncEventListeners();

      // The objects are found by name with GameObject.Find, which sees only active objects. A
      // missing object leaves its local null, and the node that uses it then does nothing.
      if (null == local_119_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         // While the flag is false, the search runs again even if the local already holds an
         // object. Once the graph is registered, a found object is kept, and only a null local
         // causes a new search.
         local_119_UnityEngine_GameObject = UnityEngine.GameObject.Find("FlowSound");
      }
      // FlowSound carries no listener, so only its _previous copy changes here.
      if (local_119_UnityEngine_GameObject_previous != local_119_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_119_UnityEngine_GameObject_previous = local_119_UnityEngine_GameObject;
      }
      if (null == local_128_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_128_UnityEngine_GameObject = UnityEngine.GameObject.Find("LastNode");
      }
      // A missing uScript_CustomEvent is added, so the handler always has a component to attach
      // to when "LastNode" exists.
      if (local_128_UnityEngine_GameObject_previous != local_128_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         // The handler is removed from the old object before it is added to the new one. A changed
         // LastNode therefore never leaves the graph listening on two objects, and rebinding to
         // the same object does not subscribe twice.
         if (null != local_128_UnityEngine_GameObject_previous)
         {
            uScript_CustomEvent component = local_128_UnityEngine_GameObject_previous.GetComponent<uScript_CustomEvent>();
            if (null != component)
            {
               component.OnCustomEvent -= Instance_OnCustomEvent_129;
            }
         }
         local_128_UnityEngine_GameObject_previous = local_128_UnityEngine_GameObject;
         // The host's Tube level builds LastNode as a bare object, so the first Start takes the
         // add branch below.
         if (null != local_128_UnityEngine_GameObject)
         {
            uScript_CustomEvent component = local_128_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
            if (null == component)
            {
               component = local_128_UnityEngine_GameObject.AddComponent<uScript_CustomEvent>();
            }
            if (null != component)
            {
               component.OnCustomEvent += Instance_OnCustomEvent_129;
            }
         }
      }
      // ArriveSound follows the same lookup rule as FlowSound and, like it, gets no listener.
      if (null == local_131_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_131_UnityEngine_GameObject = UnityEngine.GameObject.Find("ArriveSound");
      }
      if (local_131_UnityEngine_GameObject_previous != local_131_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_131_UnityEngine_GameObject_previous = local_131_UnityEngine_GameObject;
      }
   }
   
   // Here we define links that you should only sync when a main event fires.
   private void RegisterForUnityHooks()
   {
      // Unlike SyncUnityHooks, this runs no GameObject.Find; it only rebinds objects already held.
      // On an OnEnable before any lookup, the LastNode local is still null, so no handler is
      // bound.
      SyncEventListeners();

      if (local_119_UnityEngine_GameObject_previous != local_119_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_119_UnityEngine_GameObject_previous = local_119_UnityEngine_GameObject;
      }
      // After OnDisable the flag is false and the LastNode local still holds its object, so this
      // branch runs with the old and new objects the same. The removal finds no handler left, and
      // the handler is added once again.
      if (local_128_UnityEngine_GameObject_previous != local_128_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         if (null != local_128_UnityEngine_GameObject_previous)
         {
            uScript_CustomEvent component = local_128_UnityEngine_GameObject_previous.GetComponent<uScript_CustomEvent>();
            if (null != component)
            {
               component.OnCustomEvent -= Instance_OnCustomEvent_129;
            }
         }
         local_128_UnityEngine_GameObject_previous = local_128_UnityEngine_GameObject;
         if (null != local_128_UnityEngine_GameObject)
         {
            uScript_CustomEvent component = local_128_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
            if (null == component)
            {
               component = local_128_UnityEngine_GameObject.AddComponent<uScript_CustomEvent>();
            }
            if (null != component)
            {
               component.OnCustomEvent += Instance_OnCustomEvent_129;
            }
         }
      }
      if (local_131_UnityEngine_GameObject_previous != local_131_UnityEngine_GameObject || !m_RegisteredForEvents)
      {
         local_131_UnityEngine_GameObject_previous = local_131_UnityEngine_GameObject;
      }
   }
   
   /// <summary>
   /// Keeps the _previous fields of the property Instance objects in step.
   /// </summary>
   private void SyncEventListeners()
   {
      // With the flag false, every copy is rewritten; once registered, only copies whose Instance
      // field changed are updated.
      if (property_enabled_Detox_ScriptEditor_Parameter_Instance_51_previous != property_enabled_Detox_ScriptEditor_Parameter_Instance_51 || !m_RegisteredForEvents)
      {
         property_enabled_Detox_ScriptEditor_Parameter_Instance_51_previous = property_enabled_Detox_ScriptEditor_Parameter_Instance_51;
      }
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54_previous != property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54 || !m_RegisteredForEvents)
      {
         property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54_previous = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_54;
      }
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55_previous != property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55 || !m_RegisteredForEvents)
      {
         property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55_previous = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_55;
      }
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61_previous != property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61 || !m_RegisteredForEvents)
      {
         property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61_previous = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_61;
      }
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63_previous != property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63 || !m_RegisteredForEvents)
      {
         property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63_previous = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_63;
      }
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65_previous != property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65 || !m_RegisteredForEvents)
      {
         property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65_previous = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_65;
      }
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67_previous != property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67 || !m_RegisteredForEvents)
      {
         property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67_previous = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_67;
      }
      if (property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69_previous != property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69 || !m_RegisteredForEvents)
      {
         property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69_previous = property_lineRendererGameObject_Detox_ScriptEditor_Parameter_Instance_69;
      }
      if (property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71_previous != property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71 || !m_RegisteredForEvents)
      {
         property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71_previous = property_drawingObject_Detox_ScriptEditor_Parameter_Instance_71;
      }
      if (property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78_previous != property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78 || !m_RegisteredForEvents)
      {
         property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78_previous = property_piecesPerDistance_Detox_ScriptEditor_Parameter_Instance_78;
      }
      if (property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79_previous != property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79 || !m_RegisteredForEvents)
      {
         property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79_previous = property_waterRadius_Detox_ScriptEditor_Parameter_Instance_79;
      }
      if (property_flowTime_Detox_ScriptEditor_Parameter_Instance_80_previous != property_flowTime_Detox_ScriptEditor_Parameter_Instance_80 || !m_RegisteredForEvents)
      {
         property_flowTime_Detox_ScriptEditor_Parameter_Instance_80_previous = property_flowTime_Detox_ScriptEditor_Parameter_Instance_80;
      }
      if (property_flowTime_Detox_ScriptEditor_Parameter_Instance_85_previous != property_flowTime_Detox_ScriptEditor_Parameter_Instance_85 || !m_RegisteredForEvents)
      {
         property_flowTime_Detox_ScriptEditor_Parameter_Instance_85_previous = property_flowTime_Detox_ScriptEditor_Parameter_Instance_85;
      }
   }
   
   /// <summary>
   /// Only "LastNode" carries a listener, so only its handler is removed. The references are
   /// kept for the next OnEnable.
   /// </summary>
   private void UnregisterEventListeners()
   {
      if (null != local_128_UnityEngine_GameObject)
      {
         uScript_CustomEvent component = local_128_UnityEngine_GameObject.GetComponent<uScript_CustomEvent>();
         if (null != component)
         {
            component.OnCustomEvent -= Instance_OnCustomEvent_129;
         }
      }
   }
   
   //EVENTS
   public void Awake()
   {
      // GameEvents is woken before the four subscriptions are made. Only OnDestroy removes them;
      // OnDisable calls GameEvents.OnDisable instead and leaves them in place.
      logic_GameEvents_GameEvents_0.Awake();
      logic_GameEvents_GameEvents_0.Level_Start += GameEvents_Level_Start_0;
      logic_GameEvents_GameEvents_0.On_Update += GameEvents_On_Update_0;
      logic_GameEvents_GameEvents_0.On_Touch_Down += GameEvents_On_Touch_Down_0;
      logic_GameEvents_GameEvents_0.Time_Over += GameEvents_Time_Over_0;
   }
   
   public void Start()
   {
      // SyncUnityHooks runs while the flag is still false, which forces every lookup and binding.
      // Setting the flag afterwards turns later syncs into change checks.
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      // GameEvents starts only after the objects are found and the LastNode handler is bound.
      logic_GameEvents_GameEvents_0.Start();
   }
   
   public void OnEnable()
   {
      // Re-enabling reuses the objects Start found, with no new search by name.
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_GameEvents_GameEvents_0.OnEnable();
   }
   
   public void OnDisable()
   {
      // GameEvents is disabled, then the LastNode handler is removed, then the flag is cleared, so
      // the next OnEnable or sync treats every binding as new.
      logic_GameEvents_GameEvents_0.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   
   public void Update()
   {
      // The count is reset only while it is below the cap. Once relays push it to
      // MaxRelayCallCount, it stays there, and every later relay logs instead of running.
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      // A pending breakpoint continuation replaces the normal tick for this frame.
      if (null != m_ContinueExecution)
      {
         // The continuation is taken and cleared before it runs, so the next frame does not call
         // it again.
         ContinueExecution method = m_ContinueExecution;
         m_ContinueExecution = null;
         m_Breakpoint = false;
         method();
      }
      else
      {
         // Otherwise editor values and property copies are refreshed before GameEvents.Update,
         // which can raise On_Update and reach Relay_On_Update_0 in this same frame.
         UpdateEditorValues();
         SyncEventListeners();
         logic_GameEvents_GameEvents_0.Update();
      }
   }
   
   public void OnDestroy()
   {
      logic_GameEvents_GameEvents_0.OnDestroy();
      // Removes the same four handlers that Awake added.
      logic_GameEvents_GameEvents_0.Level_Start -= GameEvents_Level_Start_0;
      logic_GameEvents_GameEvents_0.On_Update -= GameEvents_On_Update_0;
      logic_GameEvents_GameEvents_0.On_Touch_Down -= GameEvents_On_Touch_Down_0;
      logic_GameEvents_GameEvents_0.Time_Over -= GameEvents_Time_Over_0;
   }
   
   /// <summary>
   /// Receives every custom event that the uScript_CustomEvent on LastNode raises, whatever its
   /// name.
   /// </summary>
   void Instance_OnCustomEvent_129(object o, uScript_CustomEvent.CustomEventBoolArgs e)
   {
      // Each incoming event starts with a fresh relay count while the count is under the cap.
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      // Sender and name are kept in fields because relays take no arguments, and a breakpoint may
      // replay Relay_OnCustomEvent_129 on a later frame.
      event_UnityEngine_GameObject_Sender_129 = e.Sender;
      event_UnityEngine_GameObject_EventName_129 = e.EventName;
      Relay_OnCustomEvent_129();
   }
   
   /// <summary>
   /// The four GameEvents handlers ignore their arguments and call the matching relay. Unlike the
   /// custom-event handler, they do not reset relayCallCount, so these relays share the count that
   /// Update last reset.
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
   /// At level start the compare in Relay_In_123 runs; on a match the flow sound starts and its id is
   /// kept for the fade on tap.
   /// </summary>
   private void Relay_Level_Start_0()
   {
      // A call made when the count is 999 still runs; the next one is the first to log.
      if (relayCallCount++ < MaxRelayCallCount)
      {
         // Every Game Events relay passes the same id and node name, with itself as the
         // continuation. When CheckDebugBreak returns true, the relay stops here and runs nothing
         // below in this call.
         if (CheckDebugBreak("d1e3e8b5-6e3b-47b7-9f2d-b09cd615a205", "Game_Events", new ContinueExecution(Relay_Level_Start_0))) {
            return ; //stop execution
         }
         // Level start leads only to Relay_In_123.
         Relay_In_123();
      }
      else
      {
         // Reached once the cap is hit; the relay then runs none of its nodes.
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Game Events.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// The update relay counts itself and checks for a break but calls no node, so each frame it
   /// only raises relayCallCount by one.
   /// </summary>
   private void Relay_On_Update_0()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("d1e3e8b5-6e3b-47b7-9f2d-b09cd615a205", "Game_Events", new ContinueExecution(Relay_On_Update_0))) {
            return ; //stop execution
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Game Events.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// On a tap, touch events are disabled and the flow sound is faded out.
   /// </summary>
   private void Relay_On_Touch_Down_0()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("d1e3e8b5-6e3b-47b7-9f2d-b09cd615a205", "Game_Events", new ContinueExecution(Relay_On_Touch_Down_0))) {
            return ; //stop execution
         }
         // Node 122 runs before the fade node 125 on every tap that reaches this relay, so touch
         // events are already off when the fade begins.
         Relay_In_122();
         Relay_In_125();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Game Events.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Time over, like update, runs no node after the break check and only adds to the count.
   /// </summary>
   private void Relay_Time_Over_0()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("d1e3e8b5-6e3b-47b7-9f2d-b09cd615a205", "Game_Events", new ContinueExecution(Relay_Time_Over_0))) {
            return ; //stop execution
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Game Events.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Plays the sound on the GameObject held in local_119 and stores its id in local_117, which
   /// Relay_In_125 fades out.
   /// </summary>
   private void Relay_In_116()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         // This relay has its own id and node name for the break check, different from the Game
         // Events relays.
         if (CheckDebugBreak("720ad3e5-eed4-4d28-9015-11dc073a5fe2", "Play_Sound__ID_", new ContinueExecution(Relay_In_116))) {
            return ; //stop execution
         }
         {
            // The FlowSound _previous copy is brought in step here too, the same check the hook
            // methods make.
            if ((local_119_UnityEngine_GameObject_previous != local_119_UnityEngine_GameObject) || !m_RegisteredForEvents)
            {
               local_119_UnityEngine_GameObject_previous = local_119_UnityEngine_GameObject;
            }
            {
               // The node input is read from local_119 at call time, so if FlowSound was not
               // found, the node receives null.
               logic_uScriptAct_SoundPlaySoundId_sound_116 = local_119_UnityEngine_GameObject;
            }
            // In writes the played sound's id through its out parameter into the node's output
            // field, which the next line copies to local_117.
            logic_uScriptAct_SoundPlaySoundId_uScriptAct_SoundPlaySoundId_116.In(logic_uScriptAct_SoundPlaySoundId_sound_116, out logic_uScriptAct_SoundPlaySoundId_id_116);
            // The node outputs -1 when nothing played, and that value is stored too.
            local_117_System_Int32 = logic_uScriptAct_SoundPlaySoundId_id_116;
         }
      }
      else
      {
         // The cap has been reached, so no sound plays and local_117 keeps its previous id.
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Play Sound (ID).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
}
