/*
 * Combines touch state pushed in from elsewhere with keyboard and joystick input into per-frame
 * action queries. curFrame counts LateUpdate calls, and SetTouchDownState stamps the state with
 * the current count, so GetTouchDown reports a touch only within that frame. For example, a touch
 * set at count 7 reads true until LateUpdate advances the count to 8. Joystick button 0 also
 * counts as a touch.
 */
using UnityEngine;

public class InputHandler : MonoBehaviour
{
    private static InputHandler msInstance = null;

    private int curFrame = 0;
    private void Awake() 
    {
        // The most recently awakened instance becomes the static one, and OnDestroy clears it only
        // if it is still this instance.
        msInstance = this;
    }

    void OnDestroy()
    {
        if(msInstance == this)
        {
            msInstance = null;
        }
    }

    void LateUpdate() {
        curFrame++;
    }


    public enum ActionKey
    {
        Center,
        Left,
        Right,
        Up,
        Down
    }


    private static bool msTouchDownState = false;
    private static int msTouchDownStateFrameUpdated = -1;

    public static bool IsKeyDown()
    {
        if(Input.GetKeyDown(KeyCode.JoystickButton0))
        {
            return true;
        }
        return false;
    }
    public static void SetTouchDownState(bool state)
    {
        if(msInstance == null)
        {
            Debug.LogError("InputHandler instance is missing");
            return;
        }
        msTouchDownState = state;
        msTouchDownStateFrameUpdated = msInstance.curFrame;
    }
    public static bool GetTouchDown()
    {
        if(msInstance == null)
        {
            Debug.LogError("InputHandler instance is missing");
            return false;
        }

        if(msTouchDownState && msTouchDownStateFrameUpdated == msInstance.curFrame)
        {
            return true;
        }

        if(IsKeyDown())
        {
            return true;
        }

        return false;
    }

    public static bool GetActionKeyDown(ActionKey key)
    {
        switch(key)
        {
            // Only Center uses touch and the joystick, while the other keys map to the arrow keys.
            case ActionKey.Center : return GetTouchDown();
            case ActionKey.Left: return Input.GetKeyDown(KeyCode.LeftArrow);
            case ActionKey.Right: return Input.GetKeyDown(KeyCode.RightArrow);
            case ActionKey.Up: return Input.GetKeyDown(KeyCode.UpArrow);
            case ActionKey.Down: return Input.GetKeyDown(KeyCode.DownArrow);
        }
        return false;
    }
}
