/*
 * Holds a line renderer prefab reference for other components to read.
 */
using UnityEngine;

public class LineRendererPrefabStorage : MonoBehaviour {
    public GameObject lineRendererPrefab;
}
