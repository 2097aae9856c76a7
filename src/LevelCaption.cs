/*
 * Shows a level number in one of two layouts, alone or beside a best-result text, switching
 * visibility so only one shows; the three-argument SetLevelWithBest also tints the best text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCaption : MonoBehaviour 
{
	public Text levelTextStandalone;
	public Text levelTextWithBest;
	public Text bestLevelText;
	public GameObject bestLevelGameObject;

	public void SetLevelStandalone(int level)
	{
		// Hides the best-result group so it does not show beside the standalone label.
		bestLevelGameObject.SetActive (false);
		levelTextStandalone.gameObject.SetActive (true);
		levelTextStandalone.text = level.ToString ();
	}

	public void SetLevelWithBest(int level, string bestText)
	{
		levelTextStandalone.gameObject.SetActive (false);
		bestLevelGameObject.SetActive (true);
		levelTextWithBest.text = level.ToString ();
		bestLevelText.text = bestText;
	}

	public void SetLevelWithBest(int level, string bestText, Color bestColor)
	{
		SetLevelWithBest (level, bestText);
		bestLevelText.color = bestColor;
	}
}
