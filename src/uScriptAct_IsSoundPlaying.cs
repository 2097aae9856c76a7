/*
 * Asks the SoundManager whether the sound with the given id is still playing and routes to Yes or
 * No; Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Sound")]
[FriendlyName("Is Sound Playing")]
public class uScriptAct_IsSoundPlaying : uScriptLogic
{
    bool isPlaying = false;

    public bool Out { get { return true; } }

    public bool Yes { get { return isPlaying; } }
    public bool No { get { return !isPlaying; } }

    public void In(int id)
    {
        isPlaying = SoundManager.Instance.IsSoundPlaying(id);
    }
}
