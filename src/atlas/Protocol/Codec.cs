/*
 * Runs atlas-core with the `hub` argument as a child process and talks to it in newline-delimited
 * JSON over stdin and stdout, sending its stderr lines to Log. StartAsync launches the child,
 * starts both reader loops, and waits up to 30 seconds for a welcome whose protocol must equal
 * Hub.Protocol, disposing the child on any failure. Each request stores a completion source under
 * its id in a shared dictionary before it is sent, and the output reader completes that source
 * when a reply carrying the id arrives. Every parsed message also goes to Received, and a one-slot
 * semaphore serializes writes.
 */
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using System.Collections.Concurrent;

namespace Atlas.Protocol;

/// <summary>
/// Drives `atlas-core hub` – the long-lived child process that serves one
/// Atlas install. Owns the child, demultiplexes request replies from the
/// event stream, and tears the child down when disposed.
/// </summary>
public sealed class Core : IAsyncDisposable
{
	private readonly Process _process;
	private readonly SemaphoreSlim _writeLock = new(1, 1);
	private readonly ConcurrentDictionary<string, TaskCompletionSource<ServerMessage>> _waiting = new();
	/// <summary>
	/// RunContinuationsAsynchronously stops the code awaiting the welcome from running inline on
	/// the output reader loop that completes it.
	/// </summary>
	private readonly TaskCompletionSource<WelcomeMessage> _welcome = new(TaskCreationOptions.RunContinuationsAsynchronously);
	private int _next;

	private Core(Process process)
	{
		_process = process;
	}

	/// <param name="exe">Path to atlas-core.</param>
	/// <param name="args">Extra arguments for the `hub` command (home path, profiles…).</param>
	public static async Task<Core> StartAsync(string exe, IEnumerable<string>? args = null, IDictionary<string, string?>? env = null, CancellationToken cancel = default)
	{
		var start = new ProcessStartInfo(Path.GetFullPath(exe))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
			CreateNoWindow = true,
			StandardInputEncoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false),
			StandardOutputEncoding = Encoding.UTF8,
			StandardErrorEncoding = Encoding.UTF8,
		};
		start.ArgumentList.Add("hub");
		foreach (var a in args ?? []) start.ArgumentList.Add(a);
		// A null value deletes the variable from the inherited environment instead of setting it.
		foreach (var (k, v) in env ?? new Dictionary<string, string?>())
			if (v is null) start.Environment.Remove(k);
			else start.Environment[k] = v;

		var process = new Process { StartInfo = start, EnableRaisingEvents = true };
		var core = new Core(process);

		// This handler relies on EnableRaisingEvents being set above. TrySetException only fails
		// the startup wait if no welcome has arrived yet, and after that it does nothing.
		process.Exited += (_, _) =>
		{
			core._welcome.TrySetException(new InvalidOperationException($"atlas-core exited ({process.ExitCode}) before it was ready"));
			core.Exited?.Invoke(process.ExitCode);
		};

		if (!process.Start())
			throw new InvalidOperationException($"Could not start {exe}");

		// The readers start only after Start because the redirected streams do not exist before
		// then, and each loop ends at end of stream.
		_ = Task.Run(core.ReadOutput);
		_ = Task.Run(core.ReadErrors);

		WelcomeMessage welcome;
		// A timeout, cancellation or early exit throws here, and the child is shut down before the
		// exception is rethrown.
		try { welcome = await core._welcome.Task.WaitAsync(TimeSpan.FromSeconds(30), cancel); }
		catch
		{
			await core.DisposeAsync();
			throw;
		}
		if (welcome.Protocol != Hub.Protocol)
		{
			await core.DisposeAsync();
			throw new InvalidOperationException($"atlas-core speaks protocol {welcome.Protocol}; this app needs {Hub.Protocol}");
		}
		return core;
	}

	/// <summary>
	/// Reading this is only meaningful after StartAsync has returned, because by then the task has
	/// completed.
	/// </summary>
	public WelcomeMessage Welcome => _welcome.Task.Result;

	/// <summary>
	/// Ids run "d1", "d2" and so on, and Interlocked gives concurrent callers distinct values.
	/// </summary>
	public string NextId() => $"d{Interlocked.Increment(ref _next)}";

	/// <summary>Sends one message; serialized so concurrent callers never interleave lines.</summary>
	public async Task SendAsync(object message)
	{
		var line = Client.Serialize(message);
		await _writeLock.WaitAsync();
		try
		{
			await _process.StandardInput.WriteLineAsync(line);
			await _process.StandardInput.FlushAsync();
		}
		finally
		{
			_writeLock.Release();
		}
	}

	/// <summary>Sends a request and waits for the reply that carries its id (`opened`,
	/// `local_result`, `sessions` or `error`). Error replies become <see cref="CoreException"/>.</summary>
	public async Task<ServerMessage> RequestAsync(string requestId, object message, TimeSpan? timeout = null)
	{
		var reply = new TaskCompletionSource<ServerMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
		// The entry is stored before sending so that a reply arriving quickly always finds its
		// waiter.
		_waiting[requestId] = reply;
		await SendAsync(message);
		// With no timeout given, it waits two minutes and then throws TimeoutException.
		var answer = await reply.Task.WaitAsync(timeout ?? TimeSpan.FromMinutes(2));
		if (answer is ErrorMessage failed) throw new CoreException(failed.Error);
		return answer;
	}

	public async Task<OpenInfo> OpenAsync(string? cwd = null, string? model = null, string? profile = null, string? resume = null)
	{
		var id = NextId();
		var opened = (OpenedMessage)await RequestAsync(id, Client.Open(id, cwd, profile, resume, model));
		return opened.Info;
	}

	public async Task<OpenInfo> ReopenAsync(string session)
	{
		var id = NextId();
		var opened = (OpenedMessage)await RequestAsync(id, Client.Reopen(id, session));
		return opened.Info;
	}

	private async Task ReadOutput()
	{
		while (await _process.StandardOutput.ReadLineAsync() is { } line)
		{
			// Blank lines are skipped, and a line that fails to parse is logged and dropped so the
			// loop keeps reading.
			if (line.Length == 0) continue;

			ServerMessage message;
			try { message = ServerMessage.Parse(line); }
			catch (Exception error) { Log?.Invoke("unreadable line from atlas-core: " + error.Message); continue; }

			if (message is WelcomeMessage welcome)
				_welcome.TrySetResult(welcome);

			// Only these four types count as replies. A reply whose id is null or has no waiter is
			// not routed, but it still reaches Received below.
			if (message is OpenedMessage or LocalResultMessage or SessionsMessage or ErrorMessage
				&& (message switch
				{
					OpenedMessage m => m.RequestId,
					LocalResultMessage m => m.RequestId,
					SessionsMessage m => m.RequestId,
					ErrorMessage m => m.RequestId,
					_ => null,
				}) is { } id
				&& _waiting.TryRemove(id, out var reply))
				reply.TrySetResult(message);

			// A handler exception is logged with at most the first 80 characters of the line, so a
			// failing subscriber cannot stop the reader.
			try { Received?.Invoke(message); }
			catch (Exception error) { Log?.Invoke($"handler failed on {line[..Math.Min(line.Length, 80)]}: {error}"); }
		}
	}

	private async Task ReadErrors()
	{
		while (await _process.StandardError.ReadLineAsync() is { } line)
			Log?.Invoke(line);
	}

	public async ValueTask DisposeAsync()
	{
		try
		{
			// Closing stdin lets the child finish on its own. If it has not exited within 20
			// seconds, or any step throws, its whole process tree is killed.
			_process.StandardInput.Close();
			using var wait = new CancellationTokenSource(TimeSpan.FromSeconds(20));
			await _process.WaitForExitAsync(wait.Token);
		}
		catch (Exception)
		{
			if (!_process.HasExited) _process.Kill(entireProcessTree: true);
		}
		_process.Dispose();
	}

	public event Action<ServerMessage>? Received;
	public event Action<string>? Log;
	public event Action<int>? Exited;
}

public sealed class CoreException(string message) : Exception(message);
