/*
 * Ends the active level as a win or loss, per action, when this object leaves the level's square
 * area.
 */
using UnityEngine;

public class LevelExitTrigger : MonoBehaviour {
    
    public enum Action { None, Win, Loose }
    
    public Action action = Action.None;
	
	// Update is called once per frame
	void Update () {
        Level level = Level.Active;
        if (level == null || action == Action.None)
            return;

        float offset = (level.size / 2);
        // Compared in the level's local coordinates against half of size, e.g. size 10 means
        // outside past ±5 on x or y.
        Vector3 relative = level.transform.InverseTransformPoint (transform.position);

        if (relative.x < -offset || relative.x > offset || relative.y < -offset || relative.y > offset)
        {
            // yes, we collided
            level.HandleWinningCondition(action == Action.Win);
            // Reset so the trigger fires once.
            action = Action.None;
        }
    }
}
