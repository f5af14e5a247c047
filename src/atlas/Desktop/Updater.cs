using System.Diagnostics;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop;

/// <summary>
/// Self-update: reads update.json at <see cref="Url"/> ({version, url, sha256}; url may be relative to update.json),
/// downloads the installer, checks its SHA-256 and starts it.
/// </summary>
public sealed class Updater
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromMinutes(30) };

    /// <summary>The address of update.json; empty means no automatic updates.</summary>
    public string Url { get; set; } = "";

    public static Version Current { get; } = typeof(Updater).Assembly.GetName().Version ?? new Version(0, 0, 0);

    /// <summary>The newer version on offer, or null when there is none or no address is set.</summary>
    public async Task<UpdateInfo?> FindAsync()
    {
        if (Url.Length == 0) return null;
        using var document = JsonDocument.Parse(await Http.GetStringAsync(Url));
        var root = document.RootElement;
        var version = Version.Parse(ServerMessage.Str(root, "version"));
        if (version <= Current) return null;
        var installer = new Uri(new Uri(Url), ServerMessage.Str(root, "url")).ToString();
        return new UpdateInfo(version, installer, ServerMessage.Str(root, "sha256"));
    }

    /// <summary>Downloads the installer to the temp folder and returns its path; throws when the SHA-256 does not match.</summary>
    public async Task<string> DownloadAsync(UpdateInfo update, IProgress<double> progress)
    {
        var path = Path.Combine(Path.GetTempPath(), "Atlas-" + update.Version.ToString(3) + Path.GetExtension(new Uri(update.Url).AbsolutePath));
        using (var response = await Http.GetAsync(update.Url, HttpCompletionOption.ResponseHeadersRead))
        {
            response.EnsureSuccessStatusCode();
            var total = response.Content.Headers.ContentLength ?? 0;
            await using var source = await response.Content.ReadAsStreamAsync();
            await using var file = File.Create(path);
            var buffer = new byte[81920];
            long done = 0;
            int read;
            while ((read = await source.ReadAsync(buffer)) > 0)
            {
                await file.WriteAsync(buffer.AsMemory(0, read));
                done += read;
                if (total > 0) progress.Report((double)done / total);
            }
        }
        await using (var written = File.OpenRead(path))
        {
            var hash = Convert.ToHexString(await SHA256.HashDataAsync(written));
            if (!hash.Equals(update.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(path);
                throw new InvalidOperationException("安装包校验失败（SHA-256 不一致），没有安装。");
            }
        }
        return path;
    }

    /// <summary>Starts the installer; an .msi goes through msiexec.</summary>
    public static void Install(string installer)
    {
        var start = installer.EndsWith(".msi", StringComparison.OrdinalIgnoreCase)
            ? new ProcessStartInfo("msiexec.exe") { ArgumentList = { "/i", installer, "/passive" } }
            : new ProcessStartInfo(installer);
        start.UseShellExecute = true;
        Process.Start(start);
    }
}
