using UnityEngine;

[NodePath("Actions/SVG")]
[FriendlyName("Replace SVG (Clamped Index)")]
/// <summary>
/// Behaves the same as ReplaceSVG, but clamps the given index between the lowest and the highest index.
/// </summary>
public class uScriptAct_ReplaceSVGClampedIndex : uScriptLogic
{
    
    public void In(SVGImporter.SVGRenderer renderer, float index, SVGImporter.SVGFrameAnimator svgs,
        out float clamped, out float relIndex)
    {
        // Without a frame animator the outputs are those of one with no frames.
        if (svgs == null)
        {
            clamped = 0;
            relIndex = 0;
            return;
        }

        // Clamps the index to 0..frames-1. With no frames, the upper clamp gives -1 and the lower
        // clamp raises it back to 0.
        if (index >= svgs.frames.Length)
        {
            index = svgs.frames.Length - 1;
        }
        if(index < 0)
        {
            index = 0;
        }

        clamped = index;

        if(svgs.frames.Length <= 1)
        {
            relIndex = 0;
        }
        else
        {
            // relIndex gives the position as 0..1. For example, index 2 of 5 frames gives 2/4 =
            // 0.5.
            relIndex = clamped/(svgs.frames.Length-1);
        }

        if(renderer == null || svgs == null || svgs.frames.Length == 0)
        {
            return;
        }
        // A fractional index is truncated, so 2.7 selects frame 2, while the clamped output keeps
        // 2.7.
        int intIndex = (int)index;
        renderer.vectorGraphics = svgs.frames[intIndex];
    }

    public bool Out { get { return true; } }
}
