using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A list of sprites that the Replace Sprite nodes pick from.
/// </summary>
public class SpriteList : MonoBehaviour
{
	public List<Sprite> sprites = new List<Sprite>();
}
