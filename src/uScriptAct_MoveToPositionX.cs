/*
 * Starts a DOTween tween that moves the target's local x to the given value over duration with the
 * chosen ease, OutQuad by default.
 */
using UnityEngine;
using System.ComponentModel;
using DG.Tweening;

[FriendlyName("Move To Position X")]
[NodePath("Actions/Game")]
public class uScriptAct_MoveToPositionX : uScriptLogic
{
	
    public void In(GameObject target, float duration, float targetPositionX, 
    	[DefaultValue(Ease.OutQuad)]Ease ease)
    {
        if (target == null)
        {
            return;
        }

        // The false argument turns off snapping to whole numbers.
        target.transform.DOLocalMoveX(targetPositionX, duration, false).SetEase(ease);
    }
	
    public bool Out { get { return true; } }
	
}
#pragma warning restore
