using System.Text.Json;
using Atlas.Protocol;
using Xunit;

public class CodecTests
{
    [Fact]
    public void LocalRequestRoundTripsThroughItsReply()
    {
        // What the client writes, echoed back as the hub's local_result, reads back the same.
        using var sent = JsonDocument.Parse(Client.Serialize(Client.Local("r1", new { op = "get", keys = new[] { "a", "b" } })));
        var request = sent.RootElement.GetProperty("request");
        var line = JsonSerializer.Serialize(new { type = "local_result", requestId = sent.RootElement.GetProperty("requestId").GetString(), result = request });

        var reply = Assert.IsType<LocalResultMessage>(ServerMessage.Parse(line));
        Assert.Equal("r1", reply.RequestId);
        Assert.Equal(request.GetRawText(), reply.Result.GetRawText());
    }
}
