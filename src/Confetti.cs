/*
 * On each enable, scales child particle systems to match the UI camera's corner x distance, and
 * sets their lifetime to twice the corner's y distance over startSpeed, divided by that scale.
 */
using UnityEngine;

public class Confetti : MonoBehaviour {

	ParticleSystem[] particles;

	void OnEnable()
	{
		Vector3 corner = Game.Instance.UICamera.ScreenToWorldPoint(new Vector2(0,0));
		
		for (int i = 0; i < particles.Length; i++) {

			float scale = Mathf.Abs(corner.x) / particles[i].shape.radius;
			particles[i].transform.localScale = new Vector3(scale, scale, scale);
			particles[i].startLifetime = (Mathf.Abs(corner.y*2)/particles[i].startSpeed)/scale;

		}

	}

	void Awake()
	{
		particles = GetComponentsInChildren<ParticleSystem>();
	}
}
