/*
 * Tests the Atlas.Protocol JSON codec in both directions. CodecTests echoes a request built by
 * Client back as a local_result line and checks that ServerMessage.Parse returns the same payload.
 * DecodingTests feeds ServerMessage.Parse one line for each server message type and RPC message
 * type, and checks the record type and fields it yields. It also checks that unknown types become
 * UnknownMessage or RpcUnknown rather than errors, and that Client's builders write lines without
 * null properties.
 */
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
        // The request property holds the object given to Client.Local, as Client serialized it.
        var request = sent.RootElement.GetProperty("request");
        // The reply is built the way the hub would send it, reusing the sent requestId and placing
        // the request element in result.
        var line = JsonSerializer.Serialize(new { type = "local_result", requestId = sent.RootElement.GetProperty("requestId").GetString(), result = request });

        var reply = Assert.IsType<LocalResultMessage>(ServerMessage.Parse(line));
        Assert.Equal("r1", reply.RequestId);
        // Comparing raw text checks that keys, their order and their values survive both
        // serializing and parsing.
        Assert.Equal(request.GetRawText(), reply.Result.GetRawText());
    }
}

public class DecodingTests
{
    [Fact]
    public void EachServerKindDecodes()
    {
        var welcome = Assert.IsType<WelcomeMessage>(ServerMessage.Parse("""{"type":"welcome","protocol":1,"version":"2.0","defaultCwd":"C:/w","home":"C:/h","profiles":["p"],"open":[{"session":"s1","cwd":"C:/w","profile":"p","file":"f","warnings":[]}]}"""));
        // A tuple checks several fields in one assertion; Open[0] is the first of the sessions
        // already open.
        Assert.Equal(("2.0", "s1"), (welcome.Version, welcome.Open[0].Session));
        var models = Assert.IsType<ModelsMessage>(ServerMessage.Parse("""{"type":"models","models":[{"ref":"a/b","name":"B","images":true,"local":false}],"defaultModel":"a/b","needsSetup":false}"""));
        Assert.Equal("a/b", models.Models[0].Ref);
        Assert.Equal("s2", Assert.IsType<OpenedMessage>(ServerMessage.Parse("""{"type":"opened","requestId":"d1","info":{"session":"s2","cwd":"","profile":"","file":"","warnings":[]}}""")).Info.Session);
        Assert.Equal("s3", Assert.IsType<ClosedMessage>(ServerMessage.Parse("""{"type":"closed","session":"s3"}""")).Session);
        Assert.Equal("hi", Assert.IsType<SessionsMessage>(ServerMessage.Parse("""{"type":"sessions","requestId":"d2","items":[{"path":"p","cwd":"c","name":"n","updatedAt":"u","firstPrompt":"hi"}]}""")).Items[0].FirstPrompt);
        var error = Assert.IsType<ErrorMessage>(ServerMessage.Parse("""{"type":"error","error":"bad"}"""));
        // A message without a requestId parses with RequestId set to null.
        Assert.Equal((null, "bad"), (error.RequestId, error.Error));
        var rpc = Assert.IsType<RpcEnvelope>(ServerMessage.Parse("""{"type":"rpc","session":"s1","message":{"type":"event","event":{"type":"agent_start"}}}"""));
        Assert.Equal("agent_start", Assert.IsType<RpcEvent>(rpc.Message).Type);
        // A line with no type field still parses, as UnknownMessage. Text that is not JSON throws
        // a JsonException or a subtype of it.
        Assert.IsType<UnknownMessage>(ServerMessage.Parse("""{"kind":"no type"}"""));
        Assert.ThrowsAny<JsonException>(() => ServerMessage.Parse("not json"));
    }

    [Fact]
    public void EachRpcKindDecodes()
    {
        // Wraps an RPC message in an rpc envelope and returns the inner message. The $$ raw string
        // makes {{message}} the interpolation and leaves single braces literal.
        RpcMessage Rpc(string message) => ((RpcEnvelope)ServerMessage.Parse($$"""{"type":"rpc","session":"s","message":{{message}}}""")).Message;

        var ready = Assert.IsType<RpcReady>(Rpc("""{"type":"ready","state":{"model":"a/b","profile":"p","mode":"code","cwd":"c","sessionFile":"f","name":"n","isRunning":true,"messageCount":3,"statuses":{},"localOnly":false,"context":{"tokens":10,"window":100}}}"""));
        // Context is nullable, hence the ! operator; the window value 100 reads as a long.
        Assert.Equal((true, 100L), (ready.State.IsRunning, ready.State.Context!.Window));
        var response = Assert.IsType<RpcResponse>(Rpc("""{"type":"response","id":7,"ok":false,"error":"nope"}"""));
        // The numeric id 7 comes back as the string "7", and a missing result stays null.
        Assert.Equal(("7", false, "nope", null), (response.Id, response.Ok, response.Error, response.Result));
        var ask = Assert.IsType<RpcPermissionRequest>(Rpc("""{"type":"permission_request","requestId":4,"request":{"toolName":"bash","args":{},"reason":"r","suggestion":"s","display":{"description":"run ls"}}}"""));
        // Description is taken from the nested display object, not from reason or suggestion.
        Assert.Equal((4, "bash", "run ls"), (ask.RequestId, ask.Request.ToolName, ask.Request.Description));
        Assert.Equal(5, Assert.IsType<RpcQuestion>(Rpc("""{"type":"question","requestId":5,"question":{"text":"?"}}""")).RequestId);
        Assert.IsType<RpcUnknown>(Rpc("""{"type":"later"}"""));
        // A response with a string id and no ok field throws rather than falling back to
        // RpcUnknown.
        Assert.ThrowsAny<Exception>(() => Rpc("""{"type":"response","id":"1"}"""));
    }

    [Fact]
    public void CommandsEncodeWithoutNulls()
    {
        string Line(object m) => Client.Serialize(m);

        // Optional parameters left out of Client.Open do not appear in the line at all.
        Assert.Equal("""{"type":"open","requestId":"d1","cwd":"C:/w"}""", Line(Client.Open("d1", cwd: "C:/w")));
        // The expected strings fix the property order: an RPC command sits nested under command,
        // with id before type.
        Assert.Equal("""{"type":"rpc","session":"s1","command":{"id":"d2","type":"prompt","text":"hi"}}""", Line(Client.Rpc("s1", Client.Prompt("d2", "hi"))));
        // Passing null to TeamStop leaves that property out rather than writing null.
        Assert.Equal("""{"id":"d3","type":"team_stop"}""", Line(Client.TeamStop("d3", null)));
        Assert.Equal("""{"id":"d4","type":"team_remove","name":"bob","keepCopy":true}""", Line(Client.TeamRemove("d4", "bob", true)));
        Assert.Equal("""{"id":"d5","type":"permission_response","requestId":4,"decision":"allow"}""", Line(Client.PermissionResponse("d5", 4, "allow")));
    }
}
