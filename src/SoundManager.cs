using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plays sounds on pooled AudioSources and hands out an id per sound, so uScript nodes can stop, fade
/// or query it later; -1 means nothing was played. Creates itself on first use, like DisplayManager,
/// and stays across scene loads.
/// </summary>
public class SoundManager : MonoBehaviour
{
	private static SoundManager msInstance = null;

	private Dictionary<int, AudioSource> mSounds = new Dictionary<int, AudioSource>();
	private int mNextId = 1;

	public static SoundManager Instance
	{
		get
		{
			if (msInstance == null)
			{
				GameObject lObj = new GameObject("SoundManager");
				lObj.AddComponent<SoundManager>();
			}
			return msInstance;
		}
	}

	void Awake()
	{
		// A later manager, for example one placed in a reloaded scene, gives way to the first.
		if (msInstance != null && msInstance != this)
		{
			Destroy(gameObject);
			return;
		}
		msInstance = this;

		DontDestroyOnLoad(this);
	}

	public static AudioSource CreateAudioSource(string name, Transform parent)
	{
		GameObject lObj = new GameObject(name);
		lObj.transform.SetParent(parent);
		AudioSource source = lObj.AddComponent<AudioSource>();
		source.playOnAwake = false;
		return source;
	}

	/// <summary>
	/// In-game sounds; they pause with the AudioListener.
	/// </summary>
	public int PlaySound(AudioClip clip, float volume = 1f, float pitch = 1f)
	{
		return Play(clip, volume, pitch, false);
	}

	/// <summary>
	/// Menu sounds; they play on while the AudioListener is paused, as on the pause screen.
	/// </summary>
	public void PlayUISound(AudioClip clip, float volume = 1f, float pitch = 1f)
	{
		Play(clip, volume, pitch, true);
	}

	private int Play(AudioClip clip, float volume, float pitch, bool ignoreListenerPause)
	{
		if (clip == null)
			return -1;

		// A source whose sound has ended is taken again under a new id.
		AudioSource source = null;
		foreach (KeyValuePair<int, AudioSource> sound in mSounds)
		{
			if (!sound.Value.isPlaying)
			{
				source = sound.Value;
				mSounds.Remove(sound.Key);
				break;
			}
		}
		if (source == null)
			source = CreateAudioSource("Sound", transform);

		source.clip = clip;
		source.volume = volume;
		source.pitch = pitch;
		source.ignoreListenerPause = ignoreListenerPause;
		source.Play();

		int id = mNextId++;
		mSounds[id] = source;
		return id;
	}

	public void StopSound(int id)
	{
		AudioSource source;
		if (mSounds.TryGetValue(id, out source))
			source.Stop();
	}

	public bool IsSoundPlaying(int id)
	{
		AudioSource source;
		return mSounds.TryGetValue(id, out source) && source.isPlaying;
	}

	public void FadeOutSound(int id, float duration)
	{
		AudioSource source;
		if (mSounds.TryGetValue(id, out source) && source.isPlaying)
			StartCoroutine(FadeOutCoroutine(source, duration));
	}

	private IEnumerator FadeOutCoroutine(AudioSource source, float duration)
	{
		float startVolume = source.volume;
		for (float t = 0; t < duration; t += Time.unscaledDeltaTime)
		{
			source.volume = startVolume * (1 - t / duration);
			yield return null;
		}
		source.Stop();
	}
}
