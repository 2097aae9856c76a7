/*
 * Forwards flag calls to Level.Active, so scripts or UI events need no level reference.
 */
using UnityEngine;

public class LevelFlagBroadcaster : MonoBehaviour 
{
	public void SetFlag ()
	{
		Level.Active.SetFlag ();
	}

	public void RemoveFlag ()
	{
		Level.Active.RemoveFlag ();
	}

	public void SetNamedFlag(string name)
	{
		Level.Active.SetNamedFlag(name);
	}

	public void RemoveNamedFlag(string name)
	{
		Level.Active.RemoveNamedFlag(name);
	}
}
