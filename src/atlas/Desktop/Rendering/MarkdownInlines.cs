/*
 * Custom Markdown leaf nodes: a PDF page reference with its label and page, and TeX math with its
 * display flag.
 */
using Markdig.Syntax.Inlines;

namespace Atlas.Desktop.Rendering;

public sealed class PageRefInline : LeafInline { public required string Label { get; init; } public required int Page { get; init; } }
public sealed class TexInline : LeafInline { public required string Tex { get; init; } public required bool Display { get; init; } }
