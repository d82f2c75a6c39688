/*
 * Wraps one clip in a one-element array for methods that take clip arrays.
 */
using UnityEngine;

public static class AudioClipExtension
{
    public static AudioClip[] Wrap(this AudioClip clip)
    {
        return new[] { clip };
    }
}
