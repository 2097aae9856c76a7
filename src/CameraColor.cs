/*
 * Copies color to the game camera's background, or to the main camera when no Game instance
 * exists; runs on Awake, on SetColor, and every edit-mode frame.
 */
using UnityEngine;
using Slash.Unity.DataBind.Core.Data;



[ExecuteInEditMode]
public class CameraColor : MonoBehaviour 
{
    public Color color;

    public void SetColor()
    {
        Awake();
    }

    void Awake ()
    {
        if (Game.Instance != null)
        {
            Game.Instance.GameCamera.backgroundColor = color;
        }
        else
        {
            Camera.main.backgroundColor = color;
        }
    }

	void Update () 
    {
        if (Application.isPlaying == false)
        {
            Awake();
        }
	}
}
