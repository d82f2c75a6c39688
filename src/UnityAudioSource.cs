/*
 * Adapts Unity's AudioSource to IAudioSource by forwarding PlayOneShot with the clip and volume.
 */
using UnityEngine;

public class UnityAudioSource : IAudioSource
{
    readonly AudioSource _audioSource;

    public UnityAudioSource(AudioSource audioSource)
    {
        _audioSource = audioSource;
    }

    public void PlayOneShot(AudioClip clip, float volume)
    {
        _audioSource.PlayOneShot(clip, volume);
    }
}
