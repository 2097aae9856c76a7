using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class GameLevels : MonoBehaviour
{
    public List<Level> levels = new List<Level>();
    public List<Level> bossLevels = new List<Level>();


    public static int SortLevels(Level x, Level y)
    {
        if(x == null)
        {
            if(y == null)
            {
                // Both x and y are null.
                return 0;
            }
            else
            {
                // x is null and y is not null.
                return 1;
            }
        }
        else
        {
            if(y == null)
            {
                return -1;
            }

            int retval = x.levelName.CompareTo(y.levelName);
            if(retval != 0)
            {
                return retval;
            }
            retval = x.difficulty.CompareTo(y.difficulty);

            if(retval != 0)
            {
                return retval;
            }
            else
            {
                return x.variant.CompareTo(y.variant);
            }
        }
    }

    private void Awake() 
    {
        levels.Sort(SortLevels);
        for(int i = levels.Count-1; i >= 0; i--)
        {
            if(levels[i] != null && levels[i].isBossLevel)
            {
                bossLevels.Add(levels[i]);
            }
            else
            {

            }
        }
    }


    public void GetLevels(List<Level> list, int difficulty)
    {
        list.Clear();
        string lastLevelName = null;
        for(int i = 0; i < levels.Count; i++)
        {
            Level l = levels[i];
            if(l == null) {
                continue;
            }
            if(l.levelName != lastLevelName && !string.IsNullOrEmpty(l.levelName) && l.difficulty == difficulty && !l.isBossLevel)
            {
                int j = i+1;
                for(; j < levels.Count; j++)
                {
                    if (levels[j] == null) {
                        break;
                    }
                    if(levels[j].levelName == l.levelName && levels[j].difficulty == difficulty && !levels[j].isBossLevel)
                    {
                    }
                    else
                    {
                        break;
                    }
                }

                list.Add(levels[UnityEngine.Random.Range(i, j)]);

                i = j - 1;

                lastLevelName = l.levelName;
            }
        }
    }


    public Level GetBossLevel(int difficulty)
    {
        //create a random boss level with the given parameters

        List<Level> temp =  levels.FindAll(l => l != null && l.difficulty.Equals(difficulty) && l.isBossLevel);
        if(temp != null && temp.Count > 0){
            return temp[UnityEngine.Random.Range( 0, temp.Count )];
            }
            else{
                Debug.LogError("There are no Boss-Levels avaliable!");
            }
        return null;
    }

    public List<Level> GetBossLevels(int difficulty)
    {
        int counter = 0;
        //look which is the first level the difficulty is matching
        for(int i = difficulty; i > 0; i--)
        {
            List<Level> temp =  bossLevels.FindAll(l => l != null && l.difficulty == difficulty-counter);
            if(temp != null && temp.Count > 0){
                return ShuffleList(temp);
            }
            //if we didnt find the exact match, decrease and continue to look
            counter++;
        }

        //debug error if no bosslevels found
        Debug.LogError("there are no bosslevels avaliable");
        return null;
    }

    public static List<Level> ShuffleList(List<Level> aList) {
        {
            int aListCount = aList.Count;
            for (int i=0; i < aListCount; i++) {
                int swapIndex = UnityEngine.Random.Range (i, aListCount);
                Level temp = aList [swapIndex];
                aList [swapIndex] = aList [i];
                aList [i] = temp;
            }
            return aList;
        }
    }

}
