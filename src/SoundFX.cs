using UnityEngine;

/// <summary>
/// A sound that level graphs play by its GameObject (Play Sound nodes).
/// </summary>
public class SoundFX : MonoBehaviour
{
	public AudioClip clip;
	[Range(0, 1)]
	public float volume = 1.0f;
	public float pitch = 1.0f;

	/// <summary>
	/// Returns the SoundManager's id of the sound, -1 when nothing played.
	/// </summary>
	public int Play()
	{
		return SoundManager.Instance.PlaySound(clip, volume, pitch);
	}
}
