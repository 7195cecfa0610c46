// Stand-in for the engine's static services: Application, Debug (console + logMessageReceived), Time,
// Screen, PlayerPrefs (one file under persistentDataPath) and the plain enums and attributes they use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.Host;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public static class Application
    {
        internal static string s_DataPath;
        internal static string s_PersistentDataPath;

        /// <summary>The settings GAME_DATA_PATH and GAME_PERSISTENT_PATH; by default Assets/ and persistent/ here.</summary>
        static Application()
        {
            Engine.Configure(Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? "Assets",
                Environment.GetEnvironmentVariable("GAME_PERSISTENT_PATH") ?? "persistent");
        }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static event LogCallback logMessageReceived;

        public static string dataPath { get { return s_DataPath; } }
        public static string streamingAssetsPath { get { return s_DataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return s_PersistentDataPath; } }

        /// <summary>The game's target platform.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        /// <summary>
        /// Always true in this stub, unlike Unity, where it is false in the editor outside Play
        /// mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string identifier { get; set; } = Environment.GetEnvironmentVariable("GAME_IDENTIFIER") ?? "com.game.client";
        public static string version { get; set; } = "1.0";
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// Unity closes the player here; this stub only logs and sets Engine.QuitRequested, and the
        /// host decides what to do with the flag.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.QuitRequested = true;
        }

        /// <summary>
        /// Only logs the URL; unlike Unity, nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        internal static void RaiseLog(string message, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(message, stackTrace, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }
        public static void LogException(Exception exception) { Write(exception, LogType.Exception); }

        private static void Write(object message, LogType type)
        {
            string text = message == null ? "Null" : message.ToString();
            string stack = type == LogType.Log ? "" : Environment.StackTrace;
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.RaiseLog(text, stack, type);
        }
    }

    public static class Time
    {
        private static float s_TimeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Unlike Unity, this does not read a real clock: it equals unscaledTime, which moves only
        /// when Advance runs once per frame, so it stays the same within a frame.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = Math.Max(0f, value); } }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * s_TimeScale;
            unscaledTime += dt;
            time += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
            frameCount = 0;
            s_TimeScale = 1f;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here, unlike Unity, where width and height are read-only and report the real
        /// screen.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>Kept in one file, PlayerPrefs.txt under persistentDataPath, written on every change.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        static PlayerPrefs()
        {
            Reload();
        }

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Reload()
        {
            s_Values.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                string key = Unescape(p[0]), value = Unescape(p[2]);
                s_Values[key] = p[1] == "i" ? int.Parse(value) : p[1] == "f" ? float.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : (object)value;
            }
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in s_Values)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string value = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(Escape(kv.Key)).Append('\t').Append(kind).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        private static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c); }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each set rewrites the whole file at once, unlike Unity, which writes to disk on Save or
        /// on quit.
        /// </summary>
        private static void Set(string key, object value) { s_Values[key] = value; Save(); }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return s_Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return s_Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return s_Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (s_Values.Remove(key)) Save(); }
        public static void DeleteAll() { s_Values.Clear(); Save(); }
    }

    public static class LayerMask
    {
        /// <summary>
        /// Only these built-in names are known, so a layer name defined in the project gives -1
        /// here, where Unity would return its index.
        /// </summary>
        private static readonly string[] s_Layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string layerName) { return Array.IndexOf(s_Layers, layerName); }
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32 }

    public sealed class TouchScreenKeyboard
    {
        public string text { get; set; }
        public bool active { get; set; }
    }
}
