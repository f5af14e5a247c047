// Stand-in for Syncfusion DocIO (see DocIO.cs): HTML into Word (AppendHTML, InsertXHTML, opening HTML) and
// Word into HTML (saving as HTML). No served package converts, so this is a plain conversion through
// HtmlAgilityPack of what the callers produce: paragraphs and headings, bold/italic/underline/strike,
// superscript and subscript, colours, links as text, bulleted and numbered lists (as marked, indented
// paragraphs), tables, and line breaks. Pictures and other markup are left out.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using HtmlAgilityPack;
using Syncfusion.DocIO.DLS;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.OpenXmlBridge
{
    internal static class HtmlBridge
    {
        private static readonly HashSet<string> BlockTags = new(StringComparer.OrdinalIgnoreCase)
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "pre", "section", "article", "header",
            "footer", "address", "center", "dd", "dt", "dl", "figure", "figcaption", "main", "nav", "aside", "hr"
        };

        private static readonly HashSet<string> Skipped = new(StringComparer.OrdinalIgnoreCase)
        {
            "script", "style", "head", "title", "meta", "link", "img", "svg", "object", "iframe", "#comment"
        };

        /// <summary>Adds the HTML to a paragraph: its first block's content goes in the paragraph, the rest after it.</summary>
        internal static void AppendToParagraph(WordDocument document, WParagraph target, string html)
        {
            var blocks = Convert(document, html);
            var paragraph = (W.Paragraph)target.Element;
            var rest = blocks;
            if (blocks.Count > 0 && blocks[0] is W.Paragraph first)
            {
                MoveContent(first, paragraph);
                if (paragraph.ParagraphProperties == null && first.ParagraphProperties != null)
                {
                    paragraph.ParagraphProperties = (W.ParagraphProperties)first.ParagraphProperties.CloneNode(true);
                }

                rest = blocks.Skip(1).ToList();
            }

            if (paragraph.Parent != null)
            {
                OpenXmlElement anchor = paragraph;
                foreach (var block in rest)
                {
                    anchor.InsertAfterSelf(block);
                    anchor = block;
                }

                return;
            }

            // A paragraph outside any body takes the other blocks' text, a line each.
            foreach (var block in rest)
            {
                foreach (var inner in block is W.Paragraph p ? new[] { p } : block.Descendants<W.Paragraph>().ToArray())
                {
                    paragraph.AppendChild(new W.Run(new W.Break()));
                    MoveContent(inner, paragraph);
                }
            }
        }

        internal static void AppendBlocks(WordDocument document, WTextBody body, string html)
        {
            foreach (var block in Convert(document, html))
            {
                body.InsertBlock(body.Blocks().Count(), block);
            }
        }

        private static void MoveContent(W.Paragraph from, W.Paragraph to)
        {
            foreach (var child in from.ChildElements.Where(c => c is not W.ParagraphProperties).ToList())
            {
                child.Remove();
                to.AppendChild(child);
            }
        }

        internal static List<OpenXmlElement> Convert(WordDocument document, string html)
        {
            var page = new HtmlDocument();
            page.LoadHtml(html ?? string.Empty);
            var root = page.DocumentNode.SelectSingleNode("//body") ?? page.DocumentNode;
            var builder = new Builder(document);
            builder.Walk(root, new Format());
            builder.Flush();
            return builder.Blocks;
        }

        private record Format
        {
            public bool Bold { get; init; }
            public bool Italic { get; init; }
            public bool Underline { get; init; }
            public bool Strike { get; init; }
            public bool Superscript { get; init; }
            public bool Subscript { get; init; }
            public string Color { get; init; }
        }

        private class Builder
        {
            private readonly WordDocument _document;
            private readonly Stack<(bool Ordered, int Count)> _lists = new();
            private W.Paragraph _current;

            internal Builder(WordDocument document)
            {
                _document = document;
            }

            internal List<OpenXmlElement> Blocks { get; } = new();

            internal void Flush()
            {
                if (_current == null)
                {
                    return;
                }

                var last = _current.Elements<W.Run>().LastOrDefault(r => r.GetFirstChild<W.Text>() != null);
                if (last != null)
                {
                    TextEngine.SetRunText(last, TextEngine.RunText(last).TrimEnd(' '));
                }

                Blocks.Add(_current);
                _current = null;
            }

            private W.Paragraph Current => _current ??= new W.Paragraph();

            private bool AtLineStart => _current == null || !_current.Elements<W.Run>().Any() ||
                                        _current.Elements<W.Run>().Last().LastChild is W.Break;

            internal void Walk(HtmlNode node, Format format)
            {
                foreach (var child in node.ChildNodes)
                {
                    Visit(child, format);
                }
            }

            private void Visit(HtmlNode node, Format format)
            {
                if (node.NodeType == HtmlNodeType.Text)
                {
                    var text = Regex.Replace(WebUtility.HtmlDecode(node.InnerText), @"[ \t\r\n\f]+", " ");
                    if (AtLineStart)
                    {
                        text = text.TrimStart(' ');
                    }

                    if (text.Length > 0)
                    {
                        AddRun(text, format);
                    }

                    return;
                }

                if (node.NodeType != HtmlNodeType.Element || Skipped.Contains(node.Name))
                {
                    return;
                }

                var name = node.Name.ToLowerInvariant();
                var style = node.GetAttributeValue("style", string.Empty).ToLowerInvariant();
                var inner = format with
                {
                    Bold = format.Bold || name is "b" or "strong" or "th" || Regex.IsMatch(style, @"font-weight:\s*(bold|[6-9]00)"),
                    Italic = format.Italic || name is "i" or "em" or "cite" || style.Contains("font-style: italic") || style.Contains("font-style:italic"),
                    Underline = format.Underline || name is "u" or "ins" || style.Contains("underline"),
                    Strike = format.Strike || name is "s" or "strike" or "del" || style.Contains("line-through"),
                    Superscript = format.Superscript || name == "sup",
                    Subscript = format.Subscript || name == "sub",
                    Color = ColorOf(style) ?? format.Color
                };

                switch (name)
                {
                    case "br":
                        Current.AppendChild(new W.Run(new W.Break()));
                        return;
                    case "ul":
                    case "ol":
                        Flush();
                        _lists.Push((name == "ol", 0));
                        Walk(node, inner);
                        _lists.Pop();
                        Flush();
                        return;
                    case "li":
                        Flush();
                        var (ordered, count) = _lists.Count > 0 ? _lists.Pop() : (false, 0);
                        count++;
                        _lists.Push((ordered, count));
                        var depth = Math.Max(1, _lists.Count);
                        _current = new W.Paragraph(new W.ParagraphProperties(new W.Indentation
                        {
                            Left = (360 * depth).ToString(),
                            Hanging = "360"
                        }));
                        AddRun((ordered ? count + "." : "\u2022") + "\t", new Format());
                        Walk(node, inner);
                        Flush();
                        return;
                    case "table":
                        Flush();
                        Blocks.Add(Table(node, inner));
                        return;
                    case "tr":
                    case "td":
                    case "th":
                    case "thead":
                    case "tbody":
                    case "tfoot":
                        Walk(node, inner);
                        return;
                }

                if (BlockTags.Contains(name))
                {
                    Flush();
                    if (name == "hr")
                    {
                        return;
                    }

                    var properties = new W.ParagraphProperties();
                    if (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]))
                    {
                        properties.ParagraphStyleId = new W.ParagraphStyleId { Val = Styles.ParagraphStyleId(_document, "heading " + name[1]) };
                    }

                    var align = node.GetAttributeValue("align", null) ?? Regex.Match(style, @"text-align:\s*(\w+)").Groups[1].Value;
                    if (align is "center" or "right" or "justify")
                    {
                        properties.Justification = new W.Justification
                        {
                            Val = align == "center" ? W.JustificationValues.Center : align == "right" ? W.JustificationValues.Right : W.JustificationValues.Both
                        };
                    }

                    _current = properties.HasChildren ? new W.Paragraph(properties) : new W.Paragraph();
                    Walk(node, inner);
                    Flush();
                    return;
                }

                Walk(node, inner);
            }

            private W.Table Table(HtmlNode node, Format format)
            {
                var single = new Func<W.BorderType, W.BorderType>(b =>
                {
                    b.Val = W.BorderValues.Single;
                    b.Size = 4U;
                    b.Color = "auto";
                    return b;
                });
                var table = new W.Table(new W.TableProperties(
                    new W.TableWidth { Width = "5000", Type = W.TableWidthUnitValues.Pct },
                    new W.TableBorders(single(new W.TopBorder()), single(new W.LeftBorder()), single(new W.BottomBorder()),
                        single(new W.RightBorder()), single(new W.InsideHorizontalBorder()), single(new W.InsideVerticalBorder()))));
                var rows = node.Descendants("tr").Where(tr => tr.Ancestors("table").FirstOrDefault() == node);
                foreach (var tr in rows)
                {
                    var row = new W.TableRow();
                    foreach (var td in tr.ChildNodes.Where(c => c.Name is "td" or "th"))
                    {
                        var cell = new W.TableCell();
                        var span = td.GetAttributeValue("colspan", 1);
                        if (span > 1)
                        {
                            cell.AppendChild(new W.TableCellProperties(new W.GridSpan { Val = span }));
                        }

                        var builder = new Builder(_document);
                        builder.Walk(td, format with { Bold = format.Bold || td.Name == "th" });
                        builder.Flush();
                        foreach (var block in builder.Blocks)
                        {
                            cell.AppendChild(block);
                        }

                        if (cell.LastChild is not W.Paragraph)
                        {
                            cell.AppendChild(new W.Paragraph());
                        }

                        row.AppendChild(cell);
                    }

                    if (row.HasChildren)
                    {
                        table.AppendChild(row);
                    }
                }

                return table;
            }

            private void AddRun(string text, Format format)
            {
                var run = new W.Run();
                var properties = new W.RunProperties();
                if (format.Bold)
                {
                    properties.Bold = new W.Bold();
                }

                if (format.Italic)
                {
                    properties.Italic = new W.Italic();
                }

                if (format.Strike)
                {
                    properties.Strike = new W.Strike();
                }

                if (format.Color != null)
                {
                    properties.Color = new W.Color { Val = format.Color };
                }

                if (format.Underline)
                {
                    properties.Underline = new W.Underline { Val = W.UnderlineValues.Single };
                }

                if (format.Superscript || format.Subscript)
                {
                    properties.VerticalTextAlignment = new W.VerticalTextAlignment
                    {
                        Val = format.Superscript ? W.VerticalPositionValues.Superscript : W.VerticalPositionValues.Subscript
                    };
                }

                if (properties.HasChildren)
                {
                    run.AppendChild(properties);
                }

                TextEngine.SetRunText(run, text);
                Current.AppendChild(run);
            }

            private static string ColorOf(string style)
            {
                var match = Regex.Match(style, @"(?<![-\w])color:\s*#([0-9a-f]{6}|[0-9a-f]{3})\b");
                if (!match.Success)
                {
                    return null;
                }

                var hex = match.Groups[1].Value;
                return (hex.Length == 3 ? string.Concat(hex.Select(c => $"{c}{c}")) : hex).ToUpperInvariant();
            }
        }

        /// <summary>The document as an HTML page.</summary>
        internal static string ToHtml(WordDocument document)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\" />\n<title>");
            html.Append(WebUtility.HtmlEncode(document.BuiltinDocumentProperties?.Title ?? string.Empty));
            html.Append("</title>\n</head>\n<body>\n");
            WriteBlocks(document, document.BodyBlocks(), html);
            html.Append("</body>\n</html>\n");
            return html.ToString();
        }

        private static void WriteBlocks(WordDocument document, IEnumerable<OpenXmlElement> blocks, StringBuilder html)
        {
            string openList = null;
            foreach (var block in blocks)
            {
                var listType = block is W.Paragraph p ? new WListFormat(document, p).ListType : ListType.NoList;
                var listTag = listType == ListType.NoList ? null : listType == ListType.Numbered ? "ol" : "ul";
                if (openList != listTag)
                {
                    if (openList != null)
                    {
                        html.Append("</").Append(openList).Append(">\n");
                    }

                    if (listTag != null)
                    {
                        html.Append('<').Append(listTag).Append(">\n");
                    }

                    openList = listTag;
                }

                switch (block)
                {
                    case W.Paragraph paragraph when listTag != null:
                        html.Append("<li>").Append(Inlines(paragraph)).Append("</li>\n");
                        break;
                    case W.Paragraph paragraph:
                        var level = HeadingLevel(document, paragraph);
                        var tag = level is > 0 and < 7 ? "h" + level : "p";
                        var align = paragraph.ParagraphProperties?.Justification?.Val?.Value;
                        var style = align == W.JustificationValues.Center ? " style=\"text-align:center\""
                            : align == W.JustificationValues.Right ? " style=\"text-align:right\""
                            : align == W.JustificationValues.Both ? " style=\"text-align:justify\"" : string.Empty;
                        html.Append('<').Append(tag).Append(style).Append('>').Append(Inlines(paragraph)).Append("</").Append(tag).Append(">\n");
                        break;
                    case W.Table table:
                        html.Append("<table border=\"1\" style=\"border-collapse:collapse\">\n");
                        foreach (var row in table.Elements<W.TableRow>())
                        {
                            html.Append("<tr>");
                            foreach (var cell in row.Elements<W.TableCell>())
                            {
                                var span = cell.TableCellProperties?.GridSpan?.Val?.Value ?? 1;
                                html.Append(span > 1 ? $"<td colspan=\"{span}\">" : "<td>");
                                WriteBlocks(document, cell.ChildElements.Where(TextEngine.IsBlock), html);
                                html.Append("</td>");
                            }

                            html.Append("</tr>\n");
                        }

                        html.Append("</table>\n");
                        break;
                    case W.SdtBlock sdt:
                        WriteBlocks(document, sdt.GetFirstChild<W.SdtContentBlock>()?.ChildElements.Where(TextEngine.IsBlock) ?? Enumerable.Empty<OpenXmlElement>(), html);
                        break;
                }
            }

            if (openList != null)
            {
                html.Append("</").Append(openList).Append(">\n");
            }
        }

        private static int HeadingLevel(WordDocument document, W.Paragraph paragraph)
        {
            var styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
            if (styleId == null)
            {
                return 0;
            }

            var style = document.MainPart.StyleDefinitionsPart?.Styles?.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == styleId);
            var match = Regex.Match(style?.StyleName?.Val?.Value ?? styleId, @"^heading ?(\d)$", RegexOptions.IgnoreCase);
            return match.Success ? int.Parse(match.Groups[1].Value) : 0;
        }

        private static string Inlines(W.Paragraph paragraph)
        {
            var html = new StringBuilder();
            foreach (var run in TextEngine.TextRuns(paragraph))
            {
                var text = WebUtility.HtmlEncode(TextEngine.RunText(run)).Replace("\v", "<br />").Replace("\t", " ");
                if (text.Length == 0)
                {
                    continue;
                }

                var properties = run.RunProperties;
                bool On(W.OnOffType value) => value != null && (value.Val == null || value.Val.Value);
                if (On(properties?.Bold))
                {
                    text = "<b>" + text + "</b>";
                }

                if (On(properties?.Italic))
                {
                    text = "<i>" + text + "</i>";
                }

                if (properties?.Underline?.Val != null && properties.Underline.Val.Value != W.UnderlineValues.None)
                {
                    text = "<u>" + text + "</u>";
                }

                if (On(properties?.Strike))
                {
                    text = "<s>" + text + "</s>";
                }

                var position = properties?.VerticalTextAlignment?.Val?.Value;
                if (position == W.VerticalPositionValues.Superscript)
                {
                    text = "<sup>" + text + "</sup>";
                }
                else if (position == W.VerticalPositionValues.Subscript)
                {
                    text = "<sub>" + text + "</sub>";
                }

                html.Append(text);
            }

            return html.ToString();
        }
    }
}
