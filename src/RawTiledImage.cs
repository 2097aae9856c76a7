using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A RawImage whose texture repeats; uvScale is the size of one tile, so a larger scale shows fewer,
/// larger tiles.
/// </summary>
public class RawTiledImage : RawImage
{
	private Vector2 mUvScale = Vector2.one;

	public Vector2 uvScale
	{
		get { return mUvScale; }
		set
		{
			mUvScale = value;
			uvRect = new Rect(0, 0, 1 / value.x, 1 / value.y);
		}
	}
}
