/*
 * Stops the game's music through the Game singleton, if one exists; Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Music")]
[FriendlyName("Stop Music")]
public class uScriptAct_MusicStop : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In()
    {
        if (Game.Instance == null)
        {
            return;
        }
        Game.Instance.StopMusic();
    }
}
