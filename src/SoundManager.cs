using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the music and the effects; the sources and the clips, found by name, are set in the
/// scene.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource musicAudioCSource;
    public AudioSource effectAudioSource;
    public List<AudioClip> clips;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        musicAudioCSource.volume = SetManager.Instance.MusicVolume;
        PlayBGM();
    }

    public void PlayBGM(string name)
    {
        musicAudioCSource.clip = Clip(name);
        PlayBGM();
        musicAudioCSource.Play();
    }

    /// <summary>
    /// Applies the current mute setting to the music.
    /// </summary>
    public void PlayBGM()
    {
        musicAudioCSource.mute = SetManager.Instance.SoundMute;
    }

    public void PlayAudio(string name)
    {
        if (!SetManager.Instance.SoundMute)
        {
            effectAudioSource.PlayOneShot(Clip(name), SetManager.Instance.SoundVolume);
        }
    }

    AudioClip Clip(string name)
    {
        return clips.Find(clip => clip.name == name);
    }
}
