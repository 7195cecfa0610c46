using System;
using System.IO;
using UnityEngine.Host;
using Xunit;

// The game's code is full of static singletons: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh player for each test: data and persistent folders in a temporary folder.</summary>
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
    }

    /// <summary>Writes a file under the data folder (e.g. "Resources/prefabs/x.prefab").</summary>
    protected string WriteData(string relativePath, string text)
    {
        string path = Path.Combine(DataPath, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(Root, true); } catch (IOException) { }
    }
}
