/*
 * Pairs an Animator with one state name, both set by the constructor.
 */
using UnityEngine;

/// <summary>
/// Serializable so Unity can store and edit both fields.
/// </summary>
[System.Serializable]
public class AnimationProperties {
    public Animator animator;
    public string stateName;
    public AnimationProperties(Animator animator, string stateName)
    {
        this.animator = animator;
        this.stateName = stateName;
    }
}
