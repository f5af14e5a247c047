/*
 * Decides whether a bare chat string is a file reference. It returns the path and, when present, a
 * positive line number.
 */
using System.Text.RegularExpressions;

namespace Atlas.Desktop.Rendering;

/// Recognizes a chat mention of a file such as `src/tools.py:618`, with an optional line
/// number. The shape and a known extension are both required, so sentence-ending periods
/// and "1.5:2" ratios stay plain text.
public static partial class FileRefs
{
    /// <summary>
    /// Extensions are matched without regard to case, so "README.MD" is accepted.
    /// </summary>
    private static readonly HashSet<string> Extensions = new(StringComparer.OrdinalIgnoreCase)
    {
        "ts", "tsx", "js", "jsx", "mjs", "cjs", "json", "jsonc", "md", "mdx", "markdown", "txt",
        "py", "pyi", "ipynb", "rs", "go", "java", "kt", "kts", "scala", "c", "h", "cc", "cpp", "hpp",
        "cs", "fs", "vb", "swift", "m", "mm", "rb", "php", "pl", "lua", "r", "dart", "zig", "css",
        "scss", "sass", "less", "html", "htm", "xml", "svg", "yaml", "yml", "toml", "ini", "cfg",
        "conf", "sh", "bash", "zsh", "ps1", "psm1", "bat", "cmd", "sql", "csv", "tsv", "tex", "bib",
        "sty", "cls", "pdf", "png", "jpg", "jpeg", "gif", "webp", "bmp", "ico", "docx", "pptx", "xlsx",
        "log", "vue", "svelte", "astro", "proto", "graphql", "gql", "gradle", "cmake", "mk", "xaml",
        "csproj", "sln", "lock"
    };

    [GeneratedRegex(@"^(?<path>(?:[A-Za-z]:[\\/])?[^\s:*?""<>|]+?)(?::(?<line>\d{1,6})(?::\d{1,4})?)?$")]
    private static partial Regex Shape();

    public static bool TryParse(string text, out string path, out int? line)
    {
        path = ""; line = null;
        var t = text.Trim().Trim('"', '\'', '`');
        // Strings shorter than 3 or longer than 240 characters are rejected, and so is any string
        // that contains a URL scheme.
        if (t.Length is < 3 or > 240 || t.Contains("://")) return false;
        var m = Shape().Match(t);
        if (!m.Success) return false;
        var p = m.Groups["path"].Value;
        // With no separator, LastIndexOfAny returns -1, and +1 makes the start 0, so the whole
        // path is the file name.
        var name = p[(Math.Max(p.LastIndexOfAny(['/', '\\']), -1) + 1)..];
        var dot = name.LastIndexOf('.');
        // A leading dot (".env"), a trailing dot, or an unknown suffix all fail. For example,
        // "1.5:2" yields the name "1.5" with the suffix "5", which is rejected.
        if (dot <= 0 || dot == name.Length - 1 || !Extensions.Contains(name[(dot + 1)..])) return false;
        path = p;
        // A line of 0 leaves line null, but the path still counts as a match.
        if (m.Groups["line"].Success && int.TryParse(m.Groups["line"].Value, out var n) && n > 0) line = n;
        return true;
    }
}
