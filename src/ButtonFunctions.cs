/*
 * Polls touches when ButtonReleased is called: a touch that begins over this object's collider
 * returns PRESSED, and one that ends there after a recorded press returns RELEASED. Start must run
 * first so the collider is cached.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider2D))]
public class ButtonFunctions : MonoBehaviour {
	
	private Collider2D mCollider;
	private bool hold;


	public ButtonStates ButtonReleased() {

		for( int i = 0; i < Input.touches.Length; i++)
		{
			if (IsClickInCollider( i ))
			{
				TouchPhase phase = Input.touches[i].phase;
				
				switch (phase)
				{
				case TouchPhase.Began:
					// hold is shared by all touches and is kept between calls.
					hold = true;
					return ButtonStates.PRESSED;
				case TouchPhase.Ended:
					if (hold)
					{
						hold = false;
						return ButtonStates.RELEASED;
					}
					break;
				}
			}
		}
		return ButtonStates.NOTHING;
	}


	private bool IsClickInCollider( int touchId )
	{
		return mCollider.OverlapPoint(Input.GetTouch(touchId).position);
	}
	

	void Start () {
		mCollider = GetComponent<Collider2D>();
		
		if (mCollider == null) {
			Debug.LogError ("you should add a Collider2D to a Button to work with.");
		}
	}
	

	
	// Update is called once per frame
	void Update () {

	
	}
}
