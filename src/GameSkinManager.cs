using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class GameSkinManager : MonoBehaviour
{
    private List<GameSkin> mSkins = new List<GameSkin>();

    private void Awake() 
    {
        GameSkin[] skins = GetComponents<GameSkin>();
        for(int i = 0; i < skins.Length; i++)
        {
            if(skins[i].IsValid())
            {
                mSkins.Add(skins[i]);
            }
        }


        if(mSkins.Count == 0)
        {
            Debug.LogError("No valid GameSkins found!");
        }
    }
    
    public GameSkin GetSkin(int index)
    {
        return mSkins[index];
    }

    public int NumberOfSkins
    {
        get
        {
            return mSkins.Count;
        }
    }
}
