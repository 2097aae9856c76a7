/*
 * Declares a serializable graph whose lifecycle methods have empty bodies; SetParent keeps the
 * owning GameObject in parentGameObject.
 */
using UnityEngine;

// Level124's graph: it holds only the calls its component makes.
//CLASSDEF
[System.Serializable]
[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
public class Level124 : uScriptLogic
   {
      /// <summary>
      /// Stays null until SetParent runs.
      /// </summary>
      private UnityEngine.GameObject parentGameObject = null;

      public override void SetParent(GameObject g)
         {
            parentGameObject = g;
         }

      public void Awake ()
         {
         }

      public void Start ()
         {
         }

      public void OnEnable ()
         {
         }

      public void OnDisable ()
         {
         }

      public void Update ()
         {
         }

      public void OnDestroy ()
         {
         }
}
