// Stand-in for UnityEngine.Application, Debug, Screen, Handheld, LogType, RuntimePlatform; host-settable device values.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-standin");
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static string identifier { get; set; } = "com.example.game";

        public static readonly List<string> openedURLs = new List<string>();

        public static void OpenURL(string url)
        {
            // Only records the URL in openedURLs, whereas Unity hands it to the system to open.
            openedURLs.Add(url);
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            Console.WriteLine(type + ": " + condition);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        internal static void Reset()
        {
            logMessageReceived = null;
            openedURLs.Clear();
        }
    }

    public static class Debug
    {
        public static void LogException(Exception exception)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }
    }

    public static class Screen
    {
        static Rect? _safeArea;

        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;

        public static Rect safeArea
        {
            get { return _safeArea ?? new Rect(0f, 0f, width, height); }
            set { _safeArea = value; }
        }
    }

    public static class Handheld
    {
        /// <summary>
        /// Empty body: nothing vibrates, unlike Unity on handheld devices.
        /// </summary>
        public static void Vibrate()
        {
        }
    }
}
