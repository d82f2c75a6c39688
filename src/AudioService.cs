using UnityEngine;

/// <summary>
/// Plays one of the given clips at once, picked with the view random source; nothing plays while
/// muted.
/// </summary>
public class AudioService
{
    readonly IAudioSource _audioSource;
    readonly RandomService _randomService;

    public bool mute;

    public AudioService(IAudioSource audioSource, RandomService randomService)
    {
        _audioSource = audioSource;
        _randomService = randomService;
    }

    public void QueueAudio(AudioClip[] clips, float volume)
    {
        if (!mute)
            _audioSource.PlayOneShot(_randomService.Element(clips), volume);
    }
}
