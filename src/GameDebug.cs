using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

[ExecuteInEditMode]
public class GameDebug : MonoBehaviour
{
    public static readonly string ksInstanceName = "GameDebug";
    private static GameDebug msInstance;
    public static GameDebug Instance
    {
        get { return msInstance; }
    }

    private Level mActiveLevel;
    private bool mActiveLevelSet = false;

    [Range(1, 10)]
    public float timeSlowdownFact = 1;
}
