/*
 * Checks how ResDiffHelps compares resource records and how CymeRio.Json fills data classes.
 * Records are built as JSON text and saved encrypted under the config path. They are then compared
 * either against another record with GetDiffList or against the files on disk with
 * VerifyLocalDiffList. GetOldFileList is read right after each comparison and gives the paths that
 * the comparison found gone. The second test checks which fields the JSON reader fills and which
 * keep their initializer values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Configs;
using GameFramework;
using Tools;
using Xunit;

public class RecordTests : GameTest
{
    /// <summary>
    /// Both arguments are already comma-joined entry objects, so an empty string gives an empty
    /// array.
    /// </summary>
    private static string Record(string data, string lua)
    {
        return "{\"dataList\":[" + data + "],\"luaList\":[" + lua + "]}";
    }

    /// <summary>
    /// The size goes into the JSON unquoted, so a value past int range, such as 3000000000, reaches
    /// the reader as a number that needs a long.
    /// </summary>
    private static string Entry(string path, string crc, long size = 5)
    {
        return "{\"path\":\"" + path + "\",\"size\":" + size + ",\"crc\":\"" + crc + "\"}";
    }

    /// <summary>
    /// The diff helpers take record paths, so the record is written encrypted and its full path is
    /// returned.
    /// </summary>
    private string SaveRecord(string name, string json)
    {
        string path = GamePath.Instance.ConfigPath + name;
        FileManager.Instance.SaveEncryptFile(path, json);
        return path;
    }

    [Fact]
    public void RecordsGiveChangedNewAndRemovedPaths()
    {
        string last = SaveRecord("last.record", Record(Entry("Windows/a.ab", "1") + "," + Entry("Windows/b.ab", "2"), Entry("Windows/Lua/x.lua", "5")));
        // Against last, a.ab is unchanged, b.ab is dropped, c.ab is new and x.lua's crc goes from
        // 5 to 6. That gives c.ab then x.lua as the diff and b.ab as the only old file.
        string cur = SaveRecord("cur.record", Record(Entry("Windows/a.ab", "1") + "," + Entry("Windows/c.ab", "3", 3000000000), Entry("Windows/Lua/x.lua", "6")));
        List<ResHashData> diff = ResDiffHelps.Instance.GetDiffList(last, cur);
        Assert.Equal(new[] { "Windows/c.ab", "Windows/Lua/x.lua" }, diff.Select(d => d.path));
        // 3000000000 is above int.MaxValue, so this shows the size is read as a long without
        // overflow.
        Assert.Equal(3000000000, diff[0].size);
        Assert.Equal(new[] { "Windows/b.ab" }, ResDiffHelps.Instance.GetOldFileList());

        // The local side: the files on disk, hashed with CrcVerify.
        string res = GamePath.Instance.ResourcePath;
        var files = new Dictionary<string, string> { { "Windows/a.ab", "aaa" }, { "Windows/ui/b.ab", "bbb" }, { "Windows/old.ab", "old" } };
        foreach (KeyValuePair<string, string> f in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(res + f.Key));
            File.WriteAllText(res + f.Key, f.Value);
        }
        // Only a.ab is given its real disk hash. The record's crc "changed" for ui/b.ab cannot
        // match, and y.lua is not on disk at all.
        string hashA = CrcVerify.Instance().GetHash(res + "Windows/a.ab");
        cur = SaveRecord("cur.record", Record(Entry("Windows/a.ab", hashA) + "," + Entry("Windows/ui/b.ab", "changed"), Entry("Windows/Lua/y.lua", "7")));
        // old.ab is under the scanned Windows folder but in no record, which is why it comes back
        // as the old file.
        diff = ResDiffHelps.Instance.VerifyLocalDiffList(res, res + "Windows", cur);
        Assert.Equal(new[] { "Windows/ui/b.ab", "Windows/Lua/y.lua" }, diff.Select(d => d.path));
        Assert.Equal(new[] { "Windows/old.ab" }, ResDiffHelps.Instance.GetOldFileList());
    }

    [Fact]
    public void JsonReadsLongAndFloatFieldsAndKeepsInitializers()
    {
        // topVer is absent from the JSON, so the "1.0.0" asserted below comes from the class's
        // initializer.
        var pack = CymeRio.Json.ToObject<UpdatePackData>("{\"appConfig\":{\"size\":12},\"needForceUpdate\":true}");
        Assert.Equal((12L, true, "1.0.0"), (pack.appConfig.size, pack.needForceUpdate, pack.topVer));
        var part = CymeRio.Json.ToObject<SplitPartData>("{\"name\":\"arm\",\"bones\":[\"b1\"],\"pos\":{\"x\":1,\"y\":2.5,\"z\":-3},\"_pendantDatas\":[{}]}");
        // isExport is absent from the JSON, so true here is its initializer value.
        Assert.Equal(("arm", "b1", true, 1f, 2.5f, -3f), (part.name, part.bones[0], part.isExport, part.pos.x, part.pos.y, part.pos.z));
        Assert.Null(part.GetPendants());
        // Empty input yields null rather than an empty object.
        Assert.Null(CymeRio.Json.ToObject<ResRecordData>(""));
    }
}
