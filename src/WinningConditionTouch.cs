using UnityEngine;


public class WinningConditionTouch : MonoBehaviour
{
	public BoxCollider2D sensor1;
	public BoxCollider2D sensor2;
	public bool invertCondition;
	public bool needsClick = true;
	public bool oneShot = true;
	
	private Level mLevel;
   
	void Awake ()
	{
		mLevel = GetComponent<Level>();
	}
	
    void Update()
    {
		if(sensor1 == null)
			return;

		if(sensor2 == null)
			return;
		
		// Only the active level evaluates its sensors.
		if (Level.Active != mLevel) return;

		bool result = sensor1.IsTouching(sensor2);
		
		if(invertCondition)
			result = !result;


		// If there is need for a touch to start
		if(needsClick)
		{
			if(InputHandler.GetTouchDown())
			{
				// With oneShot, any tap reports the result, win or loss. Otherwise taps report
				// only a win.
				if(oneShot || result)
					mLevel.HandleWinningCondition(result);
			}
		}
		// Without a click the condition wins as soon as it is met.
		else if(result)
		{
			mLevel.HandleWinningCondition(result);
		}
    }
}
