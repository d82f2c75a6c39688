// Stand-in for UnityEngine.Time: clock advanced by FrameLoop.Frame (scaled and unscaled).
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
