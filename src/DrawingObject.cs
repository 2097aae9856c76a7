/*
 * Spawns a copy of the trail prefab as a child placed at this object's origin.
 */
using UnityEngine;

public class DrawingObject : MonoBehaviour 
{

	public GameObject trailRenderer;

	public void CreateTrail()
	{
		GameObject lInstance = (GameObject)Instantiate(trailRenderer, Vector3.zero, Quaternion.identity);
		lInstance.transform.SetParent(transform);
		lInstance.transform.localPosition = Vector3.zero;
	}
}
