/*
 * Exercises packing and unpacking archives through ZipHelper, the UnzipObj component and
 * Uncompress, checking the extracted file contents and the dispatcher events each path raises.
 * Listen registers recording handlers that store each event as its name or name:firstArgument,
 * together with the thread that ran it. PlayUntil drives engine frames until a wanted event is
 * recorded. Handlers are kept by name so RemoveHandlers and Dispose can unregister the same
 * delegates between phases and after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Game;
using GameFramework;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class ZipTests : GameTest
{
    private readonly List<string> m_Events = new List<string>();
    /// <summary>
    /// Holds the managed thread id of each recorded event at the same index as m_Events, so a test
    /// can check where the handlers ran.
    /// </summary>
    private readonly List<int> m_Threads = new List<int>();
    /// <summary>
    /// Keeps each registered delegate so RemoveEventListener receives the same instance that was
    /// added.
    /// </summary>
    private readonly Dictionary<string, MsgDispatcher.EventHandler> m_Handlers = new Dictionary<string, MsgDispatcher.EventHandler>();

    private void Listen(params string[] names)
    {
        foreach (string name in names)
        {
            m_Handlers[name] = args =>
            {
                // For example, UNZIP_PROGRESSBAR_UI with first argument 1 is stored as
                // UNZIP_PROGRESSBAR_UI:1, and an event with no arguments is stored as its bare
                // name.
                m_Events.Add(name + (args.Length > 0 ? ":" + args[0] : ""));
                m_Threads.Add(Environment.CurrentManagedThreadId);
            };
            MsgDispatcher.AddEventListener(name, m_Handlers[name]);
        }
    }

    /// <summary>Plays frames until the event arrives (at most about 5 seconds).</summary>
    private void PlayUntil(string name)
    {
        for (int i = 0; i < 1000 && !m_Events.Exists(e => e.StartsWith(name)); i++)
        {
            Engine.PlayFrame();
            Thread.Sleep(5);
        }
        // Fails the test if the loop ran out of frames before the event appeared.
        Assert.Contains(m_Events, e => e.StartsWith(name));
    }

    private string MakeFolder()
    {
        // Builds Res with a.txt at its top and ui/b.txt below it, so the archive holds both a root
        // file and a nested folder.
        string src = Path.Combine(Root, "Res");
        Directory.CreateDirectory(Path.Combine(src, "ui"));
        File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(src, "ui", "b.txt"), "beta");
        return src;
    }

    private void RemoveHandlers()
    {
        foreach (KeyValuePair<string, MsgDispatcher.EventHandler> pair in m_Handlers)
        {
            MsgDispatcher.RemoveEventListener(pair.Key, pair.Value);
        }
        m_Handlers.Clear();
    }

    /// <summary>
    /// Unregisters this test's handlers before the base teardown so they stop recording events
    /// raised after the test.
    /// </summary>
    public override void Dispose()
    {
        RemoveHandlers();
        base.Dispose();
    }

    [Fact]
    public void ZipHelperPacksAndUnpacksOffTheMainThread()
    {
        string src = MakeFolder();
        ZipHelper.Instance.ZipFile(src, "1.2");
        string zip = Path.Combine(src, "1.2.zip");
        Assert.True(File.Exists(zip));

        string target = Path.Combine(PersistentPath, "res");
        Listen("UNZIP_PROGRESSBAR_UI", "UNZIP_COMPLETE");
        ZipHelper.Instance.SetUnZipPath(zip, target);
        ZipHelper.Instance.UnZip();
        // Nothing is recorded before a frame plays, so results reach listeners only through
        // Engine.PlayFrame on this thread, which the thread check below confirms.
        Assert.Empty(m_Events);
        PlayUntil("UNZIP_COMPLETE");

        Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "Res", "ui", "b.txt")));
        Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "Res", "a.txt")));
        Assert.Equal(new[] { "UNZIP_PROGRESSBAR_UI:1", "UNZIP_COMPLETE" }, m_Events.GetRange(m_Events.Count - 2, 2));
        Assert.All(m_Threads, id => Assert.Equal(Environment.CurrentManagedThreadId, id));
        // The source archive is expected to be gone once the unpack completes.
        Assert.False(File.Exists(zip));

        // The same archive unpacked by the UnzipObj component, a frame at a time.
        m_Events.Clear();
        // Drops the first phase's listeners so that only the UnzipObj events are recorded below.
        RemoveHandlers();
        zip = Path.Combine(Root, "res.zip");
        // Calls Compress.Zip by reflection on ZipHelper's assembly; its long result must equal the
        // length of the written archive.
        long size = (long)typeof(ZipHelper).Assembly.GetType("Compress").GetMethod("Zip").Invoke(null, new object[] { src, zip, 5 });
        Assert.Equal(new FileInfo(zip).Length, size);
        Listen(GameEvent.UNZIP_MUL_PROGRESS, GameEvent.UNZIP_ONE_SUCCESS);
        var go = new GameObject("unzip");
        go.AddComponent<UnzipObj>().StartUnzip(zip, Path.Combine(Root, "out"));
        PlayUntil(GameEvent.UNZIP_ONE_SUCCESS);
        Assert.Equal("beta", File.ReadAllText(Path.Combine(Root, "out", "Res", "ui", "b.txt")));
        Assert.Equal("UNZIP_MUL_PROGRESS:1", m_Events[m_Events.Count - 2]);
        // Unity's bool conversion of a GameObject is false once the object is destroyed, so the
        // component must remove its object after success.
        Assert.False(go);
    }

    [Fact]
    public void ZipHelperReportsAFailedUnpack()
    {
        string zip = Path.Combine(Root, "broken.zip");
        File.WriteAllText(zip, "not a zip");
        var errors = new List<string>();
        Application.LogCallback log = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
        Application.logMessageReceived += log;
        ZipHelper.Instance.SetUnZipPath(zip, Path.Combine(Root, "out"));
        ZipHelper.Instance.UnZip();
        // Listening after UnZip still catches the error because events are only delivered while
        // frames play.
        Listen(GameEvent.UNZIP_ERROR);
        PlayUntil(GameEvent.UNZIP_ERROR);
        Application.logMessageReceived -= log;
        // Substring skips the event name and its colon, so the logged error must be exactly "unzip
        // failed: " followed by the event's argument.
        Assert.Equal(new[] { "unzip failed: " + m_Events[0].Substring(GameEvent.UNZIP_ERROR.Length + 1) }, errors);
    }

    [Fact]
    public void UnzipObjUnpacksAnArchiveOfManyEntries()
    {
        string zip = Path.Combine(Root, "many.zip");
        using (var s = new ZipOutputStream(File.Create(zip)))
        {
            // Fifty thousand one-byte entries go into one folder, and the file count below checks
            // that none were lost.
            for (int i = 0; i < 50000; i++)
            {
                s.PutNextEntry(new ZipEntry("d/" + i + ".txt"));
                s.WriteByte(1);
            }
        }
        Listen(GameEvent.UNZIP_ERROR, GameEvent.UNZIP_ONE_SUCCESS);
        new GameObject("unzip").AddComponent<UnzipObj>().StartUnzip(zip, Path.Combine(Root, "out"));
        PlayUntil(GameEvent.UNZIP_ONE_SUCCESS);
        Assert.Equal(50000, Directory.GetFiles(Path.Combine(Root, "out", "d")).Length);
    }

    [Fact]
    public void AnEntryOutsideTheTargetFailsTheUnpack()
    {
        string zip = Path.Combine(Root, "evil.zip");
        using (var s = new ZipOutputStream(File.Create(zip)))
        {
            // An entry name with .. that would resolve to Root, one level above the target folder.
            s.PutNextEntry(new ZipEntry("../evil.txt"));
            s.Write(new byte[] { 1 }, 0, 1);
        }
        string target = Path.Combine(Root, "out");
        Listen(GameEvent.UNZIP_ERROR, GameEvent.UNZIP_ONE_SUCCESS);
        Assert.False(new Uncompress().UnZip(zip, target));
        new GameObject("unzip").AddComponent<UnzipObj>().StartUnzip(zip, target);
        Assert.False(new Uncompress().UnZip(Path.Combine(Root, "missing.zip"), target));
        Engine.PlayFrames(3);
        // Three failing unpacks were started: the two direct calls and the component. Each must
        // raise exactly one error event within three frames.
        Assert.Equal(3, m_Events.FindAll(e => e.StartsWith(GameEvent.UNZIP_ERROR)).Count);
        Assert.DoesNotContain(m_Events, e => e.StartsWith(GameEvent.UNZIP_ONE_SUCCESS));
        // Confirms that nothing was written where the .. entry would have landed.
        Assert.False(File.Exists(Path.Combine(Root, "evil.txt")));
    }
}
