using UnityEngine;

/// <summary>
/// Holds three sensor colliders and a force collider assigned in the inspector; it runs no logic of
/// its own.
/// </summary>
public class DirectionChanger : MonoBehaviour 
{

	public Collider2D sensorTop;
    public Collider2D sensorLeft;
    public Collider2D sensorRight;
    public Collider2D force;

	// Use this for initialization
	void Start () 
	{
    
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

}
