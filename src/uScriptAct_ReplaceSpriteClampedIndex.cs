using UnityEngine;

[NodePath("Actions/Sprite")]
[FriendlyName("Replace Sprite (Clamped Index)")]
/// <summary>
/// Behaves the same as ReplaceSprite, but clamps the given index between the lowest and the highest index.
/// </summary>
public class uScriptAct_ReplaceSpriteClampedIndex : uScriptLogic
{
    
    public void In(SpriteRenderer renderer, float index, SpriteList sprites,
        out float clamped, out float relIndex)
    {
        // Without a sprite list the outputs are those of an empty list.
        if (sprites == null)
        {
            clamped = 0;
            relIndex = 0;
            return;
        }

        // Clamps the index to 0..Count-1. With no sprites, the upper clamp gives -1 and the lower
        // clamp raises it back to 0.
        if (index >= sprites.sprites.Count)
        {
            index = sprites.sprites.Count - 1;
        }
        if(index < 0)
        {
            index = 0;
        }

        clamped = index;

        if (sprites.sprites.Count <= 1)
        {
            relIndex = 0;
        }
        else
        {
            // relIndex gives the position as 0..1. For example, index 3 of 4 sprites gives 3/3 =
            // 1.
            relIndex = clamped / (sprites.sprites.Count - 1);
        }

        if(renderer == null || sprites == null || sprites.sprites.Count == 0)
        {
            return;
        }

        // A fractional index is truncated, so 1.9 selects sprite 1, while the clamped output keeps
        // 1.9.
        int intIndex = (int)index;
        renderer.sprite = sprites.sprites[intIndex];
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
