using UnityEngine;

[FriendlyName("Replace Sprite (Normalized Range)")]
[NodePath("Actions/Sprite")]
/// <summary>
/// Behaves the same as ReplaceSprite, but uses the given value that has to be in a range of 0-1.
/// </summary>
public class uScriptAct_ReplaceSpriteNormalizedRange : uScriptLogic
{

    /// <summary>
    /// range maps onto equal slices. With 4 sprites, 0.5 gives index 2, and exactly 1.0 gives 4,
    /// which is clamped to 3.
    /// </summary>
    public void In(SpriteRenderer renderer, float range, SpriteList sprites)
    {
        if (renderer == null || sprites == null || sprites.sprites.Count == 0)
        {
            return;
        }

        // Even though range is normalized between 0 and 1, prepare for the
        // situation where someone feeds an invalid value.
        int index = (int)(range * sprites.sprites.Count);
        // Values below 0 pick the first sprite, and values of 1 or above pick the last.
        if (index < 0)
        {
            index = 0;
        }
        else if (index >= sprites.sprites.Count)
        {
            index = sprites.sprites.Count - 1;
        }

        renderer.sprite = sprites.sprites[index];
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
