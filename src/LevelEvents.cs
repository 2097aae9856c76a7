/*
 * Relays level-start and level-load requests from this component to the shared Game instance.
 */
using UnityEngine;

public class LevelEvents : MonoBehaviour {
	public void StartNextLevel(){
		Game.Instance.StartNextLevel();
	}
	
	public void LoadNextLevel(){
		Game.Instance.LoadNextLevel();
	}
}
