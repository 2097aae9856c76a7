/*
 * Passes each AnimationEnded call from this component on to the shared LoadingScene instance.
 */
using UnityEngine;

public class LoadingHandEnd : MonoBehaviour {

	public void AnimationEnded(){
		LoadingScene.Instance.AnimationEnded();
	}

	void Start () {
	
	}
	

	void Update () {
	
	}
}
