using System.Collections.Concurrent;
using Atlas.Protocol;
using Xunit;

// Drives Core against fake_hub.py, which plays `atlas-core hub` on stdin/stdout.
public class CoreTests
{
    static string Hub()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "fake_hub.py");
        File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return path;
    }

    [Fact]
    public async Task HandshakeReadsTheWelcome()
    {
        await using var core = await Core.StartAsync(Hub());
        Assert.Equal((1, "/tmp/home", "default"), (core.Welcome.Protocol, core.Welcome.Home, core.Welcome.Profiles[0]));
    }

    [Fact]
    public async Task HandshakeRefusesAnotherProtocolOrAnEarlyExit()
    {
        var mismatch = await Assert.ThrowsAsync<InvalidOperationException>(() => Core.StartAsync(Hub(), ["2"]));
        Assert.Contains("protocol 2", mismatch.Message);
        var started = DateTime.UtcNow;
        var died = await Assert.ThrowsAsync<InvalidOperationException>(() => Core.StartAsync(Hub(), ["1", "die"]));
        Assert.Contains("exited (3)", died.Message);
        Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task ACancelledHandshakeShutsTheHubDown()
    {
        var closed = Path.Combine(Path.GetTempPath(), "fake-hub-closed-" + Guid.NewGuid().ToString("N"));
        using var cancel = new CancellationTokenSource(TimeSpan.FromSeconds(1));
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => Core.StartAsync(Hub(), ["1", "silent", closed], cancel: cancel.Token));
        // The hub makes the file only when its stdin is closed.
        Assert.True(File.Exists(closed));
        File.Delete(closed);
    }

    [Fact]
    public async Task RepliesAreMatchedByRequestId()
    {
        await using var core = await Core.StartAsync(Hub());
        // The hub answers the held request after the second one.
        var first = core.RequestAsync("a", Client.Local("a", new { hold = true, n = 1 }));
        var second = await core.RequestAsync("b", Client.Local("b", new { n = 2 }));
        Assert.Equal(2, ((LocalResultMessage)second).Result.GetProperty("n").GetInt32());
        Assert.Equal(1, ((LocalResultMessage)await first).Result.GetProperty("n").GetInt32());

        var error = await Assert.ThrowsAsync<CoreException>(() => core.RequestAsync("c", Client.Local("c", new { op = "fail" })));
        Assert.Equal("no such op", error.Message);
    }

    [Fact]
    public async Task RpcEnvelopesCarryTheirSession()
    {
        await using var core = await Core.StartAsync(Hub());
        var envelopes = new ConcurrentQueue<RpcEnvelope>();
        var logged = new ConcurrentQueue<string>();
        var closed = new TaskCompletionSource<ClosedMessage>();
        core.Received += m => { if (m is RpcEnvelope e) envelopes.Enqueue(e); if (m is ClosedMessage c) closed.TrySetResult(c); };
        core.Log += logged.Enqueue;

        var one = await core.OpenAsync(cwd: "/w1");
        var two = await core.OpenAsync();
        Assert.Equal(("s1", "/w1", "s2"), (one.Session, one.Cwd, two.Session));
        await core.SendAsync(Client.Rpc(two.Session, Client.GetState("d10")));
        await core.SendAsync(Client.Rpc(one.Session, Client.Abort("d11")));
        // An unreadable line is logged and reading goes on.
        await core.SendAsync(new { type = "garbage" });
        await closed.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(["s2:d10:get_state", "s1:d11:abort"], envelopes.Select(e => e.Message is RpcResponse r ? $"{e.Session}:{r.Id}:{r.Result!.Value.GetProperty("command").GetString()}" : "?"));
        Assert.Contains(logged, l => l.StartsWith("unreadable line"));
    }

    [Fact]
    public async Task DisposeClosesStdinAndTheHubExits()
    {
        var core = await Core.StartAsync(Hub());
        var exited = new TaskCompletionSource<int>();
        core.Exited += code => exited.TrySetResult(code);
        var started = DateTime.UtcNow;
        await core.DisposeAsync();
        Assert.Equal(0, await exited.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task AHubThatQuitsIsReported()
    {
        await using var core = await Core.StartAsync(Hub());
        var exited = new TaskCompletionSource<int>();
        core.Exited += code => exited.TrySetResult(code);
        await core.SendAsync(new { type = "quit" });
        Assert.Equal(4, await exited.Task.WaitAsync(TimeSpan.FromSeconds(10)));
    }
}
