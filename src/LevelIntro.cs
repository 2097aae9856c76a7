/*
 * Holds a level's intro. Awake registers it as the static Active intro, Start and every Update
 * rescale it to the camera, and IntroFinished tells the Game to show the to-do text.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelIntro : MonoBehaviour 
{
    public string levelName;
    public float size = 10;
    public List<AnimationProperties> levelIntroAnimations;
    
    static LevelIntro msActiveLevelIntro = null;
    
    bool isIntroFinished = false;
    
    public static LevelIntro Active 
    {
         get
        {
            return msActiveLevelIntro;
        }
    }

	public void IntroFinished()
    {
        // Guards so the to-do text is shown only on the first call.
        if (!isIntroFinished)
        {
            isIntroFinished = true;
            Game.Instance.ShowToDoAfterIntro();
        }
    }

    void UpdatePosition()
    {
        Transform transform = this.transform;
        float orthSize = Camera.main.orthographicSize * 2;
        // With camera orthographicSize 5 and size 10, scale is 10 / 10 = 1.
        float scale = orthSize / size;

        transform.localScale = new Vector3(scale, scale, 1);
    }
    
         #region MonoBehaviour Functions
    // Use this for initialization
    void Start()
    {
        UpdatePosition();
    }
    
    // Update is called once per frame
    void Update()
    {
        UpdatePosition();
    }
    
    void Awake()
    {
        msActiveLevelIntro = this;
    }
    #endregion
}
