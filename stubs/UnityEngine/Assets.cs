// Stand-in for UnityEngine assets and engine components: ScriptableObject, AudioClip, Sprite, Material, Camera, Canvas, AudioSource, LineRenderer, ParticleSystem.
using System.Linq;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)System.Activator.CreateInstance(typeof(T), true);
        }
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        public static Camera main
        {
            // Picks the first enabled Camera on an active object with no tag check, whereas
            // Unity's Camera.main needs the MainCamera tag.
            get { return FrameLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Camera>().FirstOrDefault(c => c.enabled); }
        }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>
        /// Empty body: no sound plays.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public sealed class LineRenderer : Component
    {
        public Material material { get; set; } = new Material();
        public int positionCount { get; set; }

        public void SetPositions(Vector3[] positions)
        {
        }
    }

    public sealed class ParticleSystem : Component
    {
        public MainModule main
        {
            get { return new MainModule(); }
        }

        public void Play()
        {
        }

        public struct MainModule
        {
            public Color startColor { get; set; }
        }
    }
}
