/*
 * Flags whether a brick is a full-width ground brick.
 */
using UnityEngine;
using DG.Tweening;
using SVGImporter;

public class Brick : MonoBehaviour {

	public bool groundBrick = false;
}
