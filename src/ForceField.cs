using UnityEngine;

/// <summary>
/// Holds one sensor collider; its collision and trigger handlers do nothing.
/// </summary>
public class ForceField : MonoBehaviour 
{

    public Collider2D sensorLeft;

    void OnParticleCollision(GameObject other)
    {
        
    }

    void OnTriggerStay(Collider other)
    {
     
    }

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
