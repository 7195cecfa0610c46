using System;
using System.IO;
using System.Reflection;
using GameFramework;
using UnityEngine.Host;
using Xunit;

// The game's code is full of static singletons: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh player for each test: data and persistent folders in a temporary folder, no objects,
/// and no game modules, so the first module lookup boots GameComponent as the game does.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string Root = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
    // Not named "Assets": GAME_DATA_PATH may name any folder.
    protected string DataPath => Path.Combine(Root, "data");
    protected string PersistentPath => Path.Combine(Root, "persistent");

    protected GameTest()
    {
        Directory.CreateDirectory(DataPath);
        Engine.Configure(DataPath, PersistentPath);
        Engine.Reset();
        ClearModules();
    }

    /// <summary>Writes a file under the data folder (e.g. "Resources/prefabs/x.prefab").</summary>
    protected string WriteData(string relativePath, string text)
    {
        string path = Path.Combine(DataPath, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Shuts down what an earlier game left and empties the game's process-wide state as a new
    /// process would have it: the lazily made singletons, the message, timer and update tables.
    /// </summary>
    protected static void ClearModules()
    {
        GameFrameEntry.Shutdown();
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
        typeof(GameComponent).GetField("m_IsDestroyed", flags).SetValue(null, false);
        foreach (Type type in typeof(GameComponent).Assembly.GetTypes())
        {
            bool lazy = type.GetProperty("Instance", flags) != null || type.GetMethod("Instance", flags, Type.EmptyTypes) != null;
            Type owner = type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>) ? type.BaseType : type;
            foreach (FieldInfo field in owner.GetFields(flags))
            {
                if ((lazy || owner != type) && field.FieldType == type && !field.IsInitOnly && !type.ContainsGenericParameters)
                {
                    field.SetValue(null, null);
                }
            }
        }
        // Tables that outlive a game in this process, and what the library stand-ins keep in statics.
        foreach (var (type, name) in new[] { (typeof(MsgDispatcher), "s_Handlers"), (typeof(MsgDispatcher), "s_Delayed"),
            (typeof(TimeManager), "s_Times"), (typeof(UpdateManager), "s_Handles"), (typeof(UpdateManager), "s_LateHandles"),
            (typeof(FairyGUI.UIPackage), "s_Packages"), (typeof(TinySDK.TinySDKMgr), "s_LoadedRewards"),
            (typeof(FairyGUI.GRoot), "s_Inst"), (typeof(DragonBones.UnityFactory), "s_Factory") })
        {
            FieldInfo field = type.GetField(name, flags);
            if (field.FieldType == type)
            {
                field.SetValue(null, null);
                continue;
            }
            object table = field.GetValue(null);
            table.GetType().GetMethod("Clear").Invoke(table, null);
        }
        TinySDK.TinySDKMgr.Logout();
        TimeManager.SetPauseState(false);
        UpdateManager.SetPauseState(false);
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        ClearModules();
        try { Directory.Delete(Root, true); } catch (IOException) { }
    }
}
