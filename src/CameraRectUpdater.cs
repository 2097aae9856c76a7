/*
 * In every LateUpdate, projects a RectTransform's corners through uiCamera and sets targetCamera's
 * pixelRect to a square as tall as their screen bounds and centred on them horizontally. When that
 * square runs past a screen edge, the camera slides sideways.
 */
using UnityEngine;


public class CameraRectUpdater : MonoBehaviour
{
	public Camera targetCamera;
	public Camera uiCamera;
	public RectTransform contentTransform;
	
	
	private Vector3[] corners = new Vector3[4];
	
	
	void LateUpdate ()
	{
		RectTransform content = contentTransform != null ? contentTransform : GetComponent<RectTransform> ();
		content.GetWorldCorners (corners);
		
		float left = float.PositiveInfinity;
		float right = float.NegativeInfinity;
		float bottom = float.PositiveInfinity;
		float top = float.NegativeInfinity;
		
		
		for (int i = 0; i < corners.Length; i++)
		{
			Vector3 screenPoint = RectTransformUtility.WorldToScreenPoint (uiCamera, corners[i]);
			
			if (screenPoint.x < left) left = screenPoint.x;
			if (screenPoint.x > right) right = screenPoint.x;
			if (screenPoint.y < bottom) bottom = screenPoint.y;
			if (screenPoint.y > top) top = screenPoint.y;
		}
		
		float width = top - bottom;
		// For example, bounds of x 100..500 and y 0..300 give a side of 300 and a left edge of
		// 150.
		float fixedLeft = (left + right - width) * 0.5f;
		float offset = (fixedLeft + width * 0.5f - Screen.width*0.5f) / width;

		targetCamera.pixelRect = new Rect(fixedLeft, bottom, width, width);

		Vector3 localPosition = targetCamera.transform.localPosition;
		float newPotision = 0.0f;


		// The overrun in pixels is turned into world units through
		// 2*orthographicSize/Screen.height, and inside the screen x resets to 0.
		if( fixedLeft+width > Screen.width) {
			newPotision = 2.0f*targetCamera.orthographicSize *(Screen.width-width-fixedLeft) / Screen.height;
		} else if ( fixedLeft < 0.0f ) {
			newPotision = -2.0f*targetCamera.orthographicSize * (fixedLeft) / Screen.height;
		}

		localPosition.x = newPotision;

		targetCamera.transform.localPosition = localPosition;
	}
}
