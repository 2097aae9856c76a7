/*
 * Stores an inspector-editable DOTween easing curve, defaulting to OutQuad.
 */
using UnityEngine;
using DG.Tweening;

public class EaseProperty : MonoBehaviour 
{
    public Ease ease = Ease.OutQuad;
}
