using UnityEngine;

/// <summary>
/// Marks the menu canvas; its WinFailMenu sits on the same object.
/// </summary>
public class MenuCanvas : MonoBehaviour
{
}
