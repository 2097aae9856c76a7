/*
 * Moves a target object onto the position of one randomly chosen object from a list, passes the
 * target through, and outputs the chosen number.
 */
using UnityEngine;

[FriendlyName("Rnd Position")]
[NodePath("Actions/Game")]
public class uScriptAct_RndPosition : uScriptLogic
{

    public void In([FriendlyName("PossiblePositions")][RequiresLink]GameObject[] positions, [RequiresLink] [FriendlyName("Target Object")] GameObject targetObjectRead, [RequiresLink] [FriendlyName("Target Object")] out GameObject targetObjectWrite, [FriendlyName("Number")] out int number)
    {
        // number is 1-based. It is -1 when no or an empty array is given, and 1..Length
        // otherwise.
        number = -1;

        if (positions != null && positions.Length > 0)
        {
            // The int Random.Range excludes its upper bound, so index is 0..Length-1; with 3
            // positions, index 2 gives number 3.
            int index = Random.Range(0, positions.Length);
            number = index + 1;
            targetObjectRead.transform.position = positions[index].transform.position;
        }
        // The target is passed through even when no position was chosen.
        targetObjectWrite = targetObjectRead;
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
