using UnityEngine;

/// <summary>
/// The first node of a tube. StartFlow lets the water run: the drawing object starts its trail.
/// </summary>
public class StartTubeNode : MonoBehaviour
{
	public GameObject drawingObject;
	public GameObject lineRendererGameObject;
	public float piecesPerDistance = 1.0f;
	public float waterRadius = 0.1f;
	public float flowTime = 1.0f;

	public void StartFlow()
	{
		DrawingObject drawing = (drawingObject != null) ? drawingObject.GetComponent<DrawingObject>() : null;
		if (drawing != null)
		{
			drawing.CreateTrail();
		}
	}
}
