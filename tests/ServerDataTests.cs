/*
 * Checks that LitJson's JsonMapper reads server replies into the HttpsServer.ServerData classes
 * and writes a request object back as JSON. It also checks that SplitPartData reads its config and
 * keeps each pendant once. The class does not derive from GameTest, so no engine or host state is
 * involved.
 */
using System.Collections.Generic;
using CharacterSplitEditor;
using HttpsServer.ServerData;
using LitJson;
using Xunit;

public class ServerDataTests
{
    [Fact]
    public void ServerRepliesReadIntoTheirDataClassesAndRequestsWriteBack()
    {
        // The reply's data is a JSON string nested in the JSON, and it is kept as raw text rather
        // than parsed.
        var reply = JsonMapper.ToObject<ReceiveBaseStruct>("{\"msgId\":\"12\",\"error\":\"\",\"data\":\"{\\\"code\\\":0}\"}");
        Assert.Equal(("12", "", "{\"code\":0}"), (reply.msgId, reply.error, reply.data));

        var tasks = JsonMapper.ToObject<TaskListServerInfo>(
            "{\"code\":0,\"message\":\"ok\",\"data\":[{\"id\":7,\"name\":\"walk\",\"coin\":30,\"url\":\"\"},{\"id\":8,\"name\":\"run\"}]}");
        Assert.Equal(2, tasks.data.Count);
        Assert.Equal((7, "walk", 30), (tasks.data[0].id, tasks.data[0].name, tasks.data[0].coin));

        var sign = JsonMapper.ToObject<SignInNewServerInfo>(
            "{\"code\":0,\"data\":{\"key\":{\"1\":1},\"coins\":{\"base\":{\"1\":100,\"2\":200},\"multiple\":{\"2\":3},\"signPeriod\":7}}}");
        // base needs the @ prefix because it is a C# keyword; the coin maps are keyed by day
        // strings.
        Assert.Equal(200, sign.data.coins.@base["2"]);
        Assert.Equal(3, sign.data.coins.multiple["2"]);
        Assert.Equal(7, sign.data.coins.signPeriod);

        // In this older shape, coins is a flat map whose values need a cast to int.
        var old = JsonMapper.ToObject<SignInServerInfo>("{\"code\":0,\"data\":{\"key\":2,\"coins\":{\"1\":100}}}");
        Assert.Equal(100, (int)old.data.coins["1"]);

        string request = JsonMapper.ToJson(new RequestRewardTaskSerialized { token = "t", task_id = "3", status = "2", coin = "5" });
        // The expected text fixes the field order as token, task_id, status, coin.
        Assert.Equal("{\"token\":\"t\",\"task_id\":\"3\",\"status\":\"2\",\"coin\":\"5\"}", request);
    }

    /// <summary>A part's JSON config reads into SplitPartData; pendant names are rebuilt from the pendant parts, each once.</summary>
    [Fact]
    public void SplitPartDataReadsItsConfigAndListsItsPendants()
    {
        var part = JsonMapper.ToObject<SplitPartData>("{\"name\":\"hat\",\"partType\":3,\"skinType\":2,\"bones\":[\"Bip01\"],"
            + "\"parent\":\"Bip01 Head\",\"isExport\":false,\"pos\":{\"x\":0,\"y\":0.5,\"z\":0}}");
        Assert.Equal((2, "Bip01 Head", false, 0.5f), (part.skinType, part.parent, part.isExport, part.pos.y));
        Assert.Equal(new[] { "Bip01" }, part.bones);

        var feather = new SplitPartData { name = "feather" };
        part.Add2PendantList(feather);
        // The second add of the same part is ignored, so the rebuilt names below hold feather
        // once.
        part.Add2PendantList(feather);
        // Rebuilds the pendants name list from the pendant parts; null is what this test passes.
        part.ReflashPendantName(null);
        Assert.Equal(new[] { "feather" }, part.pendants);
        part.DelPendant(feather);
        part.ReflashPendantName(null);
        Assert.Empty(part.pendants);

        // The model keeps the part instance itself, as the Assert.Same shows.
        SplitDataModel.Instance.modelInfo = new ModelData { name = "hero", skinParts = new List<SplitPartData> { part } };
        Assert.Same(part, SplitDataModel.Instance.modelInfo.skinParts[0]);
    }
}
