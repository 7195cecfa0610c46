// Stand-in for the engine's player loop (the host's part): the scene's objects, the frame loop that
// sends the MonoBehaviour messages, resumes coroutines and runs deferred destroys, and the settings
// (data and persistent folders) the player would be given. One PlayFrame call plays one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine.Host
{
    public static class Engine
    {
        private static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The frame length used when PlayFrame is given none (seconds).</summary>
        public static float FrameTime = 1f / 30f;

        /// <summary>Set by Application.Quit; the host stops playing frames.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Points Application.dataPath (StreamingAssets and Resources below it) and persistentDataPath at folders.</summary>
        public static void Configure(string dataPath, string persistentDataPath)
        {
            Application.s_DataPath = Path.GetFullPath(dataPath).Replace('\\', '/').TrimEnd('/');
            Application.s_PersistentDataPath = Path.GetFullPath(persistentDataPath).Replace('\\', '/').TrimEnd('/');
            Directory.CreateDirectory(Application.s_PersistentDataPath);
            PlayerPrefs.Reload();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>Ends the scene as the player does after OnApplicationQuit: every object is disabled and destroyed.</summary>
        public static void EndScene()
        {
            foreach (GameObject go in s_Roots.ToArray()) go.DestroyNow();
        }

        /// <summary>Destroys every object at once and restarts the clock: a fresh player.</summary>
        public static void Reset()
        {
            EndScene();
            s_Roots.Clear(); s_Behaviours.Clear(); s_Coroutines.Clear(); s_Destroys.Clear(); s_Operations.Clear();
            Time.Reset();
            QuitRequested = false;
            SceneManagement.SceneManager.s_Active = "Main";
        }

        public static void PlayFrames(int count) { for (int i = 0; i < count; i++) PlayFrame(); }

        public static void PlayFrame() { PlayFrame(FrameTime); }

        /// <summary>
        /// Unlike Unity, a frame sends no FixedUpdate and runs no physics or rendering step. Only
        /// Start, Update, LateUpdate and OnGUI are sent, with coroutines resumed after Update and
        /// again at the end of the frame.
        /// </summary>
        public static void PlayFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (AsyncOperation op in s_Operations.ToArray()) op.Tick();
            s_Operations.RemoveAll(o => o.isDone);
            foreach (Behaviour b in Live())
                if (!b.m_Started && b.isActiveAndEnabled) { b.m_Started = true; SendMessage(b, "Start"); }
            foreach (Behaviour b in Live())
                if (b.m_Started && b.isActiveAndEnabled) SendMessage(b, "Update");
            RunCoroutines(false);
            foreach (Behaviour b in Live())
                if (b.m_Started && b.isActiveAndEnabled) SendMessage(b, "LateUpdate");
            // OnGUI is sent once per frame here, while Unity can send it several times a frame,
            // once for each GUI event such as layout and repaint.
            foreach (Behaviour b in Live())
                if (b.isActiveAndEnabled) SendMessage(b, "OnGUI");
            RunCoroutines(true);
            RunDestroys();
        }

        /// <summary>Sends a message such as OnApplicationPause or OnApplicationQuit to every live behaviour.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (Behaviour b in Live()) SendMessage(b, message, args);
        }

        private static Behaviour[] Live()
        {
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            return s_Behaviours.ToArray();
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Owner.m_Destroyed) { co.m_Done = true; continue; }
                if (co.Ready(endOfFrame)) co.Step();
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        private static void RunDestroys()
        {
            foreach (var pair in s_Destroys.ToArray())
            {
                if (pair.Value > Time.time) continue;
                s_Destroys.Remove(pair);
                pair.Key.DestroyNow();
            }
        }

        internal static void SendMessage(Behaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMessage(b.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        private static MethodInfo FindMessage(Type type, string message, int argCount)
        {
            if (s_Messages.TryGetValue((type, message), out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                    if (m.Name == message && m.GetParameters().Length == argCount && !m.ContainsGenericParameters) { found = m; break; }
                if (found != null) break;
            }
            s_Messages[(type, message)] = found;
            return found;
        }

        internal static void Register(Behaviour b) { s_Behaviours.Add(b); }
        internal static void AddCoroutine(Coroutine c) { s_Coroutines.Add(c); }
        internal static void AddOperation(AsyncOperation op) { if (!s_Operations.Contains(op)) s_Operations.Add(op); }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void AddRoot(GameObject go) { if (!s_Roots.Contains(go)) s_Roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { s_Roots.Remove(go); }
        internal static GameObject[] Roots() { return s_Roots.ToArray(); }
    }
}
