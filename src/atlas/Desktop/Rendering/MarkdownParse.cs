using System.Text.RegularExpressions;
using Markdig;
using Markdig.Parsers;
using Markdig.Parsers.Inlines;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;

namespace Atlas.Desktop.Rendering;

/// Parses chat Markdown with pipe tables, strikethrough, task lists, autolinks, math,
/// PDF page references and TeX-style math delimiters.
public static partial class MarkdownParse
{
    private static MarkdownPipeline Build()
    {
        var builder = new MarkdownPipelineBuilder()
            .UsePipeTables()
            .UseEmphasisExtras(Markdig.Extensions.EmphasisExtras.EmphasisExtraOptions.Strikethrough)
            .UseTaskLists()
            .UseAutoLinks();
        builder.UseMathematics();
        // Runs before the link parser so "[p.3]" is taken as a page reference before it can begin
        // a link.
        builder.InlineParsers.InsertBefore<LinkInlineParser>(new PageRefParser());
        // TeX-style `\[math\]` / `\(math\)` — EscapeInlineParser would otherwise swallow the backslash.
        builder.InlineParsers.InsertBefore<EscapeInlineParser>(new TexParenParser());
        return builder.Build();
    }

    private static readonly MarkdownPipeline Pipeline = Build();

    /// Parses the text after normalizing its display math.
    public static MarkdownDocument Parse(string text) => Markdown.Parse(NormalizeMathBlocks(text), Pipeline);

    /// Display-math normalization. A `$$` or `\[` block, whether its delimiters stand on their
    /// own lines or share one line with the formula, is rewritten with `$$` alone on the lines
    /// around it. Inline dollars and everything within a fence are left alone.
    public static string NormalizeMathBlocks(string text)
    {
        // Fast path: text with no display-math opener is returned unchanged, line endings
        // included.
        if (!text.Contains("$$") && !text.Contains("\\[")) return text;
        var output = new System.Text.StringBuilder(text.Length + 16);
        string? fence = null;
        string? open = null;   // which closing we expect while absorbing a block
        foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
        {
            var t = line.Trim();
            var lead = line[..(line.Length - line.TrimStart().Length)];
            if (open is null)
            {
                var m = FenceStart().Match(t);
                // A fence closes only with a run at least as long made of the same character and
                // nothing else; anything else inside stays verbatim.
                if (m.Success) { var f = m.Value; if (fence is null) fence = f; else if (t.Length >= fence.Length && t.TrimEnd(fence[0]).Length == 0) fence = null; output.Append(line).Append('\n'); continue; }
            }
            if (fence is not null) { output.Append(line).Append('\n'); continue; }

            string close;
            if (open is null && (t.StartsWith("$$") || t.StartsWith(@"\[")))
            {
                close = t.StartsWith("$$") ? "$$" : @"\]";
                var inner = t[2..];
                // Single-line "$$x$$" or "\[x\]" is split into three lines; inner must hold at
                // least the two-character closer.
                if (inner.Length >= 2 && inner.EndsWith(close))
                {
                    output.Append(lead).Append("$$\n").Append(lead).Append(inner[..^2]).Append('\n').Append(lead).Append("$$\n");
                    continue;
                }
                // A closer in the middle of the line means inline content follows, so the line is
                // passed through unchanged.
                if (inner.Contains(close))
                { output.Append(line).Append('\n'); continue; }
                output.Append(lead).Append("$$\n");
                if (inner.Trim().Length > 0) output.Append(lead).Append(inner).Append('\n');
                open = close;
                continue;
            }
            // While absorbing, only a line ending in the expected closer ends the block; both
            // closers are two characters, hence the ^2 cut.
            if (open is not null && t.EndsWith(open))
            {
                var inner = t[..^2];
                if (inner.Trim().Length > 0) output.Append(lead).Append(inner).Append('\n');
                output.Append(lead).Append("$$\n");
                open = null;
                continue;
            }
            output.Append(line).Append('\n');
        }
        return output.ToString();
    }

    [GeneratedRegex(@"^(`{3,}|~{3,})")] private static partial Regex FenceStart();

    /// A reference to a PDF page: `[p.3]`, `[p.13-14]`. No scheme, no slash, nothing that
    /// collides with a link — `[p.` followed by digits is unambiguous.
    [GeneratedRegex(@"^\[p\.\s?(\d{1,4})(?:\s?[-–]\s?\d{1,4})?\]")]
    internal static partial Regex PageRef();

    private sealed class PageRefParser : InlineParser
    {
        public PageRefParser() => OpeningCharacters = ['['];
        public override bool Match(InlineProcessor processor, ref Markdig.Helpers.StringSlice slice)
        {
            // At most 20 characters are copied, enough for the longest page reference.
            var s = slice.Text.AsSpan(slice.Start, Math.Min(20, slice.Length)).ToString();
            var m = PageRef().Match(s);
            if (!m.Success) return false;
            processor.Inline = new PageRefInline
            {
                Label = m.Value[1..^1],
                Page = Math.Max(1, int.Parse(m.Groups[1].Value)),
                Span = new SourceSpan(processor.GetSourcePosition(slice.Start, out var ln, out var col), 0),
                Line = ln, Column = col
            };
            slice.Start += m.Length;
            return true;
        }
    }

    private sealed class TexParenParser : InlineParser
    {
        public TexParenParser() => OpeningCharacters = ['\\'];
        public override bool Match(InlineProcessor processor, ref Markdig.Helpers.StringSlice slice)
        {
            var c = slice.PeekChar();
            if (c != '(' && c != '[') return false;
            // PeekChar still returns the character after the backslash because the slice has not
            // advanced.
            var display = slice.PeekChar() == '[';
            var close = display ? @"\]" : @"\)";
            var start = slice.Start + 2;             // past `\<c>`
            var end = slice.Text.IndexOf(close, start, slice.End - start + 1, StringComparison.Ordinal);
            // An empty formula such as "\(\)" is left to the escape parser.
            if (end < 0 || end == start) return false;
            processor.Inline = new TexInline
            {
                Tex = slice.Text[start..end], Display = display,
                Span = new SourceSpan(processor.GetSourcePosition(slice.Start, out var ln, out var col), end + 1),
                Line = ln, Column = col
            };
            slice.Start = end + 2;                   // past `\]` / `\)`
            return true;
        }
    }
}
