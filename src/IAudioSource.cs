/*
 * Plays a clip once at a volume; UnityAudioSource wraps Unity's AudioSource.
 */
using UnityEngine;

public interface IAudioSource
{
    void PlayOneShot(AudioClip clip, float volume);
}
