/*
 * Runs nodes of the Level049 graph through relay methods that each check the shared relayCallCount
 * against MaxRelayCallCount, let CheckDebugBreak pause, copy locals into the node's input fields
 * and call its In. A relay calls the next one only where the node reports Out. One chain starts in
 * Relay_OnCustomEvent_129: it stores the event name, compares it in Relay_In_130 and plays a sound
 * in Relay_In_132. CheckDebugBreak shares m_Breakpoint, CurrentBreakpoint and m_ContinueExecution
 * with whatever resumes a pause, and calls UpdateEditorValues so the master component holds each
 * local's value at that moment.
 */
using System;
public partial class Level049 : uScriptLogic {
   /// <summary>
   /// A parameterless callback to a relay method; CheckDebugBreak keeps one in m_ContinueExecution
   /// so a paused node can be entered again from its start.
   /// </summary>
   private delegate void ContinueExecution();
   
   /// <summary>
   /// Runs the touch-disabling node, which takes no inputs and leads to no further relay, so the
   /// chain ends after its In returns.
   /// </summary>
   private void Relay_In_122()
   {
      // The post-increment compares the old count and then adds one, even when the test fails.
      // With MaxRelayCallCount at 3 and the count at 3, 3 < 3 is false, the count becomes 4 and
      // the error is logged instead of running the node.
      if (relayCallCount++ < MaxRelayCallCount)
      {
         // The node's GUID, a display name and a delegate back to this same method go to
         // CheckDebugBreak. A true result means a pause is pending or active, so the node is
         // skipped; the stored delegate reruns the whole method later, which adds to
         // relayCallCount a second time.
         if (CheckDebugBreak("22bddf2f-c092-46b4-a830-9be55c4644eb", "Disable_Touch_Events", new ContinueExecution(Relay_In_122))) {
            return ; //stop execution
         }
         logic_uScriptAct_GameDisableTouchEvents_uScriptAct_GameDisableTouchEvents_122.In( );
      }
      else
      {
         // In this branch the node does not run and no later relay is called, so the chain stops
         // here.
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Disable Touch Events.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Compares local_121 with local_124 and continues to Relay_In_116 only when the node reports a
   /// match.
   /// </summary>
   private void Relay_In_123()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("271501fc-3c41-474b-b504-456ee36ab39e", "Equals_String", new ContinueExecution(Relay_In_123))) {
            return ; //stop execution
         }
         {
            {
               // Inputs are copied from the locals right before each call, so the node sees values
               // as they are now rather than when the graph started.
               logic_uScriptAct_EqualsString_Variable_123 = local_121_System_String;
            }
            {
               logic_uScriptAct_EqualsString_String_123 = local_124_System_String;
            }
            // The node reads both strings here and leaves its result on Out, which is read
            // straight after.
            logic_uScriptAct_EqualsString_uScriptAct_EqualsString_123.In(logic_uScriptAct_EqualsString_Variable_123, logic_uScriptAct_EqualsString_String_123);
            // A false Out ends the chain with no log and no other branch taken.
            if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_123.Out)
            {
               Relay_In_116();
            }
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Fades out the sound whose id is held in local_117.
   /// </summary>
   private void Relay_In_125()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("66caefef-1a9c-467c-a5c1-510175c52ef3", "Fade_Out_Sound", new ContinueExecution(Relay_In_125))) {
            return ; //stop execution
         }
         {
            {
               // Only the id is refreshed here; the duration field is passed as it stands, with
               // whatever value it already holds.
               logic_uScriptAct_FadeOutSound_id_125 = local_117_System_Int32;
            }
            logic_uScriptAct_FadeOutSound_uScriptAct_FadeOutSound_125.In(logic_uScriptAct_FadeOutSound_id_125, logic_uScriptAct_FadeOutSound_Duration_125);
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Fade Out Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Unlike the relays, this handler does not test or add to relayCallCount, so only the relays it
   /// starts count toward the limit.
   /// </summary>
   private void Relay_OnCustomEvent_129()
   {
      if (CheckDebugBreak("f320f8c1-bd14-4f3a-a513-76934ec6edd4", "Custom_Event", new ContinueExecution(Relay_OnCustomEvent_129))) {
         return ; //stop execution
      }
      // The event name must be stored before Relay_In_130 runs, because that relay reads local_127
      // as the left side of its comparison.
      local_127_System_String = event_UnityEngine_GameObject_EventName_129;
      Relay_In_130();
   }
   
   /// <summary>
   /// Compares the received event name (local_127) with local_126; for example, a name equal to
   /// local_126 sets Out and leads to Relay_In_132, while any other name ends the chain.
   /// </summary>
   private void Relay_In_130()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("0f006e9d-bc84-4740-bb2c-6c9b96e263de", "Equals_String", new ContinueExecution(Relay_In_130))) {
            return ; //stop execution
         }
         {
            {
               logic_uScriptAct_EqualsString_Variable_130 = local_127_System_String;
            }
            {
               logic_uScriptAct_EqualsString_String_130 = local_126_System_String;
            }
            logic_uScriptAct_EqualsString_uScriptAct_EqualsString_130.In(logic_uScriptAct_EqualsString_Variable_130, logic_uScriptAct_EqualsString_String_130);
            // Only on a match does the sound relay run.
            if (logic_uScriptAct_EqualsString_uScriptAct_EqualsString_130.Out)
            {
               Relay_In_132();
            }
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Equals String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Plays the sound held by the GameObject in local_131.
   /// </summary>
   private void Relay_In_132()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ac71b1f4-6cd2-42f2-81c6-749ad1c92207", "Play_Sound", new ContinueExecution(Relay_In_132))) {
            return ; //stop execution
         }
         {
            // The previous-object field is brought up to date when local_131 has changed or the
            // graph is not registered for events; this block does nothing else before the node is
            // called.
            if ((local_131_UnityEngine_GameObject_previous != local_131_UnityEngine_GameObject) || !m_RegisteredForEvents)
            {
               local_131_UnityEngine_GameObject_previous = local_131_UnityEngine_GameObject;
            }
            {
               // The same GameObject is handed to the node as the sound to play.
               logic_uScriptAct_SoundPlaySound_sound_132 = local_131_UnityEngine_GameObject;
            }
            logic_uScriptAct_SoundPlaySound_uScriptAct_SoundPlaySound_132.In(logic_uScriptAct_SoundPlaySound_sound_132);
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript Level049.uscript at Play Sound.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Pushes each local to the latest master component, which CheckDebugBreak does just before
   /// pausing. Each local goes in twice, once under a "Level049.uscript:" key with its number and
   /// once under a GUID key, so either kind of lookup finds the same value.
   /// </summary>
   private void UpdateEditorValues() {
      // Each pair of lines below stores one local under its two keys.
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:5", local_5_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b3a92c2d-a2e5-44b0-ac25-2b368c688892", local_5_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:6", local_6_UnityEngine_GameObjectArray);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("c3237677-521c-4832-b978-8981833f12a0", local_6_UnityEngine_GameObjectArray);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:7", local_7_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("cfe6f372-b572-4414-845f-8906f4b2e820", local_7_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:9", local_9_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("a7102241-9911-4dc6-9fe3-be154c0d09a1", local_9_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:10", local_10_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("ae8ae21c-c9c2-4040-95b6-7cdac9b36127", local_10_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:11", local_11_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("bbb38a38-2899-44de-8fbf-9b0b175bac14", local_11_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:12", local_12_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("2440bafa-2c84-460f-99e2-b580bba350e4", local_12_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:14", local_14_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("a35b9ca4-25c0-48b9-8554-707c23d93636", local_14_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:15", local_15_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("1151edbd-2699-423e-954a-f962fa9ade63", local_15_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:16", local_16_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("69852ee1-62b8-401b-8b68-358c0323935c", local_16_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:17", local_17_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("e92962f6-9701-4d59-b9ae-ba1c11cd62eb", local_17_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:19", local_19_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("d4071ed1-bb4d-45ac-a4b1-08c817043e3d", local_19_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:31", local_31_System_Boolean); // System.Boolean local_31_System_Boolean
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("c3233b55-e14d-46a5-a6f8-4f1ce6bdd2b2", local_31_System_Boolean);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:35", local_35_System_Boolean); // System.Boolean local_35_System_Boolean
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("4187e231-88cc-4b4c-8fdd-e82ac202aef8", local_35_System_Boolean);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:40", local_40_System_String); // System.String local_40_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b3c3b7d9-c851-4842-a438-fc167a97081a", local_40_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:41", local_41_System_String); // System.String local_41_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("6821bed1-bd15-4467-8d60-117daf7d1600", local_41_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:43", local_43_System_String); // System.String local_43_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b2b625de-55b5-4d22-b359-fecb0149bec6", local_43_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:46", local_46_UnityEngine_GameObjectArray);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("78e99ff2-ef07-4e5f-8280-f8b00f36c39a", local_46_UnityEngine_GameObjectArray);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:57", local_57_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b891f2cd-1963-4775-8026-80a6b0c6f36f", local_57_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:58", local_58_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("79375c3b-fb8f-4c78-9e4b-7c43d9669606", local_58_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:87", local_87_System_Single); // System.Single local_87_System_Single
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("a48928fd-1cbc-4d44-a8de-dfd36eefc7bb", local_87_System_Single);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:90", local_90_UnityEngine_Vector3); // UnityEngine.Vector3 local_90_UnityEngine_Vector3
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("40c9a40b-7ed8-4bce-9598-8d84d28b8f91", local_90_UnityEngine_Vector3);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:92", local_92_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("68021783-416f-4709-8e0b-cfedf933645f", local_92_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:98", local_98_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("90d9c2c6-f8fe-4729-8984-cc3a836e0704", local_98_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:100", local_100_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("46b18f68-7d39-412e-a6f0-1d0f610715e5", local_100_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:101", local_101_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("46dca52a-2290-4499-8090-68513e8b2060", local_101_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:102", local_102_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("53d4aa86-6057-463d-a992-1245d5228372", local_102_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:103", local_103_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("07d68174-05eb-496d-8c8a-e8f8e8220f67", local_103_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:108", local_108_System_Int32); // System.Int32 local_108_System_Int32
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("4f6309bf-7d94-4a41-87bd-88f6bf74f7ed", local_108_System_Int32);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:109", local_109_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("bbcb11e8-d083-416b-b5c8-5d64c684e5c5", local_109_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:113", local_113_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("6be9ecf4-c61c-4700-8e8c-024ba3a70151", local_113_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:114", local_114_System_String); // System.String local_114_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("0fcc95ca-fc00-4226-81b6-2f73eeed1d9c", local_114_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:117", local_117_System_Int32); // System.Int32 local_117_System_Int32
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("8260d3c0-800e-472a-b4c4-37cf72ab14e9", local_117_System_Int32);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:119", local_119_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("d5b150a3-225f-499e-9e80-7ba3f8853930", local_119_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:120", local_120_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("daa50c35-a017-40b3-8382-188ac685184b", local_120_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:121", local_121_System_String); // System.String local_121_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("789ca5d4-2e88-445b-890d-366b427cc9e0", local_121_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:124", local_124_System_String); // System.String local_124_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("9884f81b-b5a9-4c0f-8846-92bd0a8d04b5", local_124_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:126", local_126_System_String); // System.String local_126_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("5fe2ad0b-a19e-47ec-957f-d47b95bfd0be", local_126_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:127", local_127_System_String); // System.String local_127_System_String
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("13e62c23-d039-4e57-8d62-a11e55d77b0a", local_127_System_String);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:128", local_128_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("8d9526fb-4c03-4e62-99d7-25166f972220", local_128_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Level049.uscript:131", local_131_UnityEngine_GameObject);
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b6f64d26-e2f0-46de-b8da-283726ff1a5e", local_131_UnityEngine_GameObject);
      // Property values are fetched now through their Get_Refresh calls and stored under a GUID
      // key only, with no "Level049.uscript:" key as the locals above have.
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("8fd1e726-7a2a-4d58-8923-9b42d4404629", property_enabled_Detox_ScriptEditor_Parameter_enabled_51_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("eb933b7c-1d6a-4fbe-a655-68b7b4d96c71", property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_54_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("5efaa937-296d-4608-96f3-46de041f7aaa", property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_55_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("9a9c5108-90e7-4e4d-bc72-ef071c826c75", property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_61_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("4c00c246-e3e3-4b89-a263-172c0e75bbe1", property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_63_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b6438e74-5aac-4ff2-a655-ee03dc6167aa", property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_65_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("dc66702d-4b7c-48b3-999c-ff8db685e037", property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_67_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("90e04dcd-b434-49b8-815f-8e66765808bd", property_lineRendererGameObject_Detox_ScriptEditor_Parameter_lineRendererGameObject_69_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("53e8c019-2154-4ecd-a670-1b89e4aebf08", property_drawingObject_Detox_ScriptEditor_Parameter_drawingObject_71_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("702175d1-87dc-4fb8-a913-375d6cb846fa", property_piecesPerDistance_Detox_ScriptEditor_Parameter_piecesPerDistance_78_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("520f5cf7-9aec-46b6-8075-8e5cd9de9745", property_waterRadius_Detox_ScriptEditor_Parameter_waterRadius_79_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("d1ad7e2c-1983-42b7-afa3-88973ddf5801", property_flowTime_Detox_ScriptEditor_Parameter_flowTime_80_Get_Refresh());
      uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("b2cdad1c-6c23-4ffa-8fe2-2be419d0b7e1", property_flowTime_Detox_ScriptEditor_Parameter_flowTime_85_Get_Refresh());
   }
   
   /// <summary>
   /// Decides whether a relay may run. If a pause is already active it returns true, so every relay
   /// entered meanwhile stops. A node with a breakpoint that is not current pauses and stores its
   /// delegate. The same node, reached again while it is the current breakpoint, clears it and is
   /// let through. Nodes with no breakpoint run normally.
   /// </summary>
   private bool CheckDebugBreak(string guid, string name, ContinueExecution method)  {
      if (m_Breakpoint == true) {
         // already at breakpoint
         return true ; //stop execution
      }
      // This test is reached only when m_Breakpoint is false.
      if (uScript_MasterComponent.FindBreakpoint(guid) == true) {
         // Matching CurrentBreakpoint marks the rerun of the node that caused the pause; clearing
         // it and returning false lets that node run once.
         if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid) {
            //continue past Breakpoint
            uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty ;
         } else {
            // CurrentBreakpoint is set before the delegate is stored, so the rerun through
            // m_ContinueExecution matches it above and passes.
            uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
            // Values are pushed before the pause, so the editor shows them as they were when the
            // node was reached.
            UpdateEditorValues();
            UnityEngine.Debug.Log("uScript BREAK Node:"+name+" ((Time: "+UnityEngine.Time.time+"");
            // Asks the Unity editor to pause.
            UnityEngine.Debug.Break();
            // The relay to rerun on resume is kept here.
            m_ContinueExecution = new ContinueExecution(method);
            // From now on every call returns true at the first check until m_Breakpoint is
            // cleared.
            m_Breakpoint = true;
            return true ; //stop execution
         }
      }
      // Reached when the node has no breakpoint or is being resumed past its own.
      return false ; //don't stop execution
    }
}
