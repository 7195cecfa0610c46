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
    protected string DataPath => Path.Combine(Root, "Assets");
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

    /// <summary>Shuts down what an earlier game left and lets GameComponent be made again.</summary>
    private static void ClearModules()
    {
        foreach (GameFrameModule module in GameFrameEntry.s_Modules)
        {
            module.Shutdown();
        }
        GameFrameEntry.s_Modules.Clear();
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        typeof(GameComponent).GetField("m_IsAlvoTo", flags).SetValue(null, false);
        typeof(GameComponent).GetField("m_Instance", flags).SetValue(null, null);
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        ClearModules();
        try { Directory.Delete(Root, true); } catch (IOException) { }
    }
}
