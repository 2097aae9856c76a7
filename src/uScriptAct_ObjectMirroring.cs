/*
 * Keeps two copies of an object in vertical wrap-around: the main object moves under physics while
 * its mirror copies its velocity and rotation and sits 2*upperBorder above or below it. The first
 * call stores object1 as main and object2 as mirror, and later object inputs are not read again.
 * When the main object leaves the band from -(upperBorder+height) to upperBorder+height, the two
 * swap roles. actualMain outputs the current main object.
 */
using UnityEngine;

[FriendlyName("Object Mirroring")]
[NodePath("Actions/Game")]

public class uScriptAct_ObjectMirroring : uScriptLogic
{
	
    public void In([FriendlyName("Object 1")]
		GameObject object1,[FriendlyName("Object 2")]
		GameObject object2, [FriendlyName("UpperBorder")]
						float upperBorder, 
			[FriendlyName("ObjectHeight")]
						float height,
                   [FriendlyName("Actual Main Object")]out GameObject actualMain)
		{
		if(actualFirst == null)
		{
			actualMain = object1;
			actualFirst = actualMain;
            actualSecond = object2;
		}
		
		
		// Example: with upperBorder 5 and height 1, the roles swap once the main object's y passes
		// 6 or -6.
		if(actualFirst.transform.position.y > upperBorder + height ||
			actualFirst.transform.position.y < -upperBorder - height)
		{
			swapped = true;
			swap();
		}
		
		Rigidbody2D secondRigid = actualSecond.GetComponent<Rigidbody2D>();
		Rigidbody2D firstRigid = actualFirst.GetComponent<Rigidbody2D>();
		
		// Copying velocity and spin each call keeps the mirror moving with the main object between
		// placements.
		secondRigid.velocity = firstRigid.velocity;
		secondRigid.angularVelocity = firstRigid.angularVelocity;
        secondRigid.angularDrag = firstRigid.angularDrag;
		
		// In every case the mirror goes below a main object with y above 0 and above one at or
		// below 0; with upperBorder 5, main at 3 puts the mirror at -7 and main at -3 puts it at
		// 7.
		if(! swapped || actualFirst.transform.position.y > 0)
		{
			if(actualFirst.transform.position.y > 0)
			{
                actualSecond.transform.rotation = actualFirst.transform.rotation;
                actualSecond.transform.position = actualFirst.transform.position - new Vector3(0, upperBorder*2, 0);
				swapped = false;
			}
			else
			{
				actualSecond.transform.rotation = actualFirst.transform.rotation;
                actualSecond.transform.position = actualFirst.transform.position + new Vector3(0, upperBorder * 2, 0);
				swapped = false;
			}
		}
		else
		{
			// Right after a swap to a main object at or below y = 0, the mirror is placed above it.
			actualSecond.transform.rotation = actualFirst.transform.rotation;
            actualSecond.transform.position = actualFirst.transform.position + new Vector3(0, upperBorder * 2, 0);
			swapped = false;
		}
			       
        actualMain = actualFirst;
	}
	
	// swaps the references and moves the active collider to the new first object
	private void swap()
	{
		GameObject temp = actualFirst;		
		actualFirst = actualSecond;		
		actualSecond = temp;   
		
		PolygonCollider2D secondCollider = actualSecond.GetComponent<PolygonCollider2D>();
		PolygonCollider2D firstCollider = actualFirst.GetComponent<PolygonCollider2D>();

        // Only the main object keeps an enabled collider, so the mirror never collides.
        secondCollider.enabled = false;
        firstCollider.enabled = true;
    }
    /// <summary>
    /// The current main object and its mirror; both are null until the first In call.
    /// </summary>
    GameObject actualFirst;
    GameObject actualSecond;

    private bool swapped = false;
}
