using System;
using UnityEngine;

//CLASSDEF
[System.Serializable]
[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
public class Level124 : uScriptLogic
   {
      bool m_RegisteredForEvents = false;
      private delegate void ContinueExecution();
      private ContinueExecution m_ContinueExecution = null;
      bool m_Breakpoint = false;
      private UnityEngine.GameObject parentGameObject = null;

      //OBJECT DECLARATIONS
      private GameEvents logic_GameEvents_GameEvents_0 = new GameEvents();

      public override void SetParent(GameObject g)
         {
            logic_GameEvents_GameEvents_0.SetParent(g);
            parentGameObject = g;

         }
      void SyncUnityHooks()
         {
            SyncEventListeners();

         }
      void RegisterForUnityHooks()
         {
            SyncEventListeners();

         }
      void SyncEventListeners()
         {
         }
      void UnregisterEventListeners()
         {
         }
      void UpdateEditorValues()
         {
         }
      bool CheckDebugBreak (string guid, string name, ContinueExecution method)
         {
            if (m_Breakpoint)
               return true;

            if (uScript_MasterComponent.FindBreakpoint(guid))
            {
               if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
               {
                  uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = String.Empty;
               }
               else
               {
                  uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
                  UpdateEditorValues();
                  Debug.Log("uScript BREAK Node:" + name + " ((Time: " + Time.time);
                  Debug.Break();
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
            logic_GameEvents_GameEvents_0 . Awake ();
            logic_GameEvents_GameEvents_0.Level_Start += GameEvents_Level_Start_0;
            logic_GameEvents_GameEvents_0.On_Update += GameEvents_On_Update_0;
            logic_GameEvents_GameEvents_0.On_Touch_Down += GameEvents_On_Touch_Down_0;
            logic_GameEvents_GameEvents_0.Time_Over += GameEvents_Time_Over_0;
         }
      private int relayCallCount=0;
      const int MaxRelayCallCount=1000;


      public void Start ()
         {
            SyncUnityHooks();
            m_RegisteredForEvents = true;
            logic_GameEvents_GameEvents_0 . Start ();
         }

      public void OnEnable ()
         {
            RegisterForUnityHooks();
            m_RegisteredForEvents = true;
            logic_GameEvents_GameEvents_0 . OnEnable ();
         }

      public void OnDisable ()
         {
            logic_GameEvents_GameEvents_0 . OnDisable ();
            UnregisterEventListeners();
            m_RegisteredForEvents = false;
         }

      public void Update ()
         {
            if (relayCallCount < MaxRelayCallCount)
               relayCallCount = 0;

            if (null != m_ContinueExecution)
            {
               ContinueExecution method = m_ContinueExecution;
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

      public void OnDestroy ()
         {
            logic_GameEvents_GameEvents_0 . OnDestroy ();
            logic_GameEvents_GameEvents_0.Level_Start -= GameEvents_Level_Start_0;
            logic_GameEvents_GameEvents_0.On_Update -= GameEvents_On_Update_0;
            logic_GameEvents_GameEvents_0.On_Touch_Down -= GameEvents_On_Touch_Down_0;
            logic_GameEvents_GameEvents_0.Time_Over -= GameEvents_Time_Over_0;
         }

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

   void Relay_Level_Start_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("e0d3a9b2-4c61-4f0e-9a57-2b8c71d41240", "Game_Events", Relay_Level_Start_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level124" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   void Relay_On_Update_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("e0d3a9b2-4c61-4f0e-9a57-2b8c71d41240", "Game_Events", Relay_On_Update_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level124" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   void Relay_On_Touch_Down_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("e0d3a9b2-4c61-4f0e-9a57-2b8c71d41240", "Game_Events", Relay_On_Touch_Down_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level124" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }

   void Relay_Time_Over_0()
      {
         if (relayCallCount++ < MaxRelayCallCount)
         {
            if (CheckDebugBreak("e0d3a9b2-4c61-4f0e-9a57-2b8c71d41240", "Game_Events", Relay_Time_Over_0))
               return;


         }
         else
         {
            uScriptDebug.Log("Possible infinite loop detected in uScript " + "Level124" + ".uscript at " + "Game Events" + ".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
         }
      }
}
