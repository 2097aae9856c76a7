/*
 * Places each GameObject in Target at a random x, keeping its y and z. The range runs from MinX to
 * MaxX or, with useObjects, from the x of LeftBorder to the x of RightBorder, each border falling
 * back to MinX or MaxX when missing. Each end is pulled in by space plus half the object's width.
 * The width is size or, with useCollider, the width of the object's BoxCollider2D.
 */
using UnityEngine;
using System.ComponentModel;

[FriendlyName("Random Position X")]
[NodePath("Actions/Game")]
public class uScriptAct_SetRandomPositionX : uScriptLogic
{
	
    public bool Out { get { return true; } }
	
    public void In([AutoLinkType(typeof(GameObject))]
		[FriendlyName("Target", "The GameObject(s) that the random position is applied to.")]
		GameObject[] Target, 
		[DefaultValue(0)]
        [FriendlyName("Size")]
        [SocketState(false, false)]
		float size,
        [SocketState(true, false)]
        [FriendlyName("Use BoxCollider2D For Size")]
        bool useCollider,
        [FriendlyName("Space")]
        [DefaultValue(0)]
        float space,
		[DefaultValue(-10.0f)]
		[SocketState(false, false)]
		[FriendlyName("Min X", "Minimum allowable float value.")]
		float MinX,
		
		[DefaultValue(10.0f)]
		[FriendlyName("Max X", "Maximum allowable float value.")]
		[SocketState(false, false)]
		float MaxX,

        [DefaultValue(null)]
        [SocketState(false, false)]
        [FriendlyName("Left Border")]
        GameObject LeftBorder,
        [FriendlyName("Right Border")]
        [DefaultValue(null)]
        [SocketState(false, false)]
        GameObject RightBorder,
        [SocketState(true, false)]
        [FriendlyName("Use Objects")]
        bool useObjects)
    {
        // When MinX exceeds MaxX, both end up at MaxX: MinX 5 and MaxX 2 both become 2.
        if (MinX > MaxX)
        {
            MinX = MaxX;
        }
        if (MaxX < MinX)
        {
            MaxX = MinX;
        }

        foreach (GameObject target in Target)
        {
            float newXpos;
            float usedSize = size;

            // The collider width is its local size, without the object's scale; with no
            // BoxCollider2D the given size is kept.
            if (useCollider && target != null)
            {
                BoxCollider2D collider = target.GetComponent<BoxCollider2D>();
                if(collider != null)
                {
                    usedSize = collider.size.x;
                }
            }

            // Null entries in Target are skipped without error.
            if (target != null)
            {
                if (useObjects)
                {
                    float leftLimit;
                    if (LeftBorder == null)
                    {
                        leftLimit = MinX;
                    }
                    else
                    {
                        leftLimit = LeftBorder.transform.position.x;
                    }

                    float rightLimit;
                    if (RightBorder == null)
                    {
                        rightLimit = MaxX;
                    }
                    else
                    {
                        rightLimit = RightBorder.transform.position.x;
                    }
                    // Example: borders at -8 and 8, space 1 and width 2 give a range of -6 to 6.
                    newXpos = UnityEngine.Random.Range(leftLimit + space + usedSize / 2, rightLimit - space - usedSize / 2);
                }
                else
                {
                    newXpos = UnityEngine.Random.Range(MinX + space + usedSize / 2, MaxX - space - usedSize / 2);
                }
                // The x is set in world space, while y and z keep their current values.
                target.transform.position = new Vector3(newXpos, target.transform.position.y, target.transform.position.z);
            }
        }
    }
}
#pragma warning restore
