// Stand-in for Syncfusion DocIO (see DocIO.cs): the text work under the object model, done on
// DocumentFormat.OpenXml elements: a paragraph's text over its runs, finding and replacing text (by text or
// by body items), bringing another document's content over (its pictures, links, styles and lists with
// it), styles, pictures, the table of contents, and what a package needs before it is saved.
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.DocIO.DLS;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using V = DocumentFormat.OpenXml.Vml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.OpenXmlBridge
{
    internal static class TextEngine
    {
        internal static bool IsBlock(OpenXmlElement element) => element is W.Paragraph or W.Table or W.SdtBlock;

        /// <summary>An otherwise empty paragraph that only ends a section.</summary>
        internal static bool IsSectionBreak(OpenXmlElement element) =>
            element is W.Paragraph p && p.ParagraphProperties?.SectionProperties != null && p.ChildElements.All(c => c is W.ParagraphProperties);

        /// <summary>A run that holds text (not a picture, shape or field mark).</summary>
        internal static bool IsTextRun(W.Run run) =>
            !run.ChildElements.Any(c => c is W.Drawing or W.Picture or W.FieldChar or W.FieldCode or W.EmbeddedObject);

        internal static List<W.Run> TextRuns(W.Paragraph paragraph) =>
            paragraph.Descendants<W.Run>().Where(r => IsTextRun(r) && r.Ancestors<W.Paragraph>().First() == paragraph).ToList();

        internal static string ParagraphText(W.Paragraph paragraph) => string.Concat(TextRuns(paragraph).Select(RunText));

        internal static string RunText(W.Run run)
        {
            var text = new StringBuilder();
            foreach (var child in run.ChildElements)
            {
                switch (child)
                {
                    case W.Text t:
                        text.Append(t.Text);
                        break;
                    case W.TabChar:
                        text.Append('\t');
                        break;
                    case W.Break or W.CarriageReturn:
                        text.Append('\v');
                        break;
                    case W.NoBreakHyphen:
                        text.Append('-');
                        break;
                }
            }

            return text.ToString();
        }

        /// <summary>Sets a run's text: tabs and line breaks (\v, \n) become tab and break marks.</summary>
        internal static void SetRunText(W.Run run, string value)
        {
            foreach (var child in run.ChildElements.Where(c => c is not W.RunProperties).ToList())
            {
                child.Remove();
            }

            var part = new StringBuilder();
            void Flush()
            {
                if (part.Length > 0)
                {
                    run.AppendChild(new W.Text(part.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                    part.Clear();
                }
            }

            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (c == '\t')
                {
                    Flush();
                    run.AppendChild(new W.TabChar());
                }
                else if (c is '\v' or '\n' or '\r')
                {
                    Flush();
                    if (c == '\r' && i + 1 < value.Length && value[i + 1] == '\n')
                    {
                        i++;
                    }

                    run.AppendChild(new W.Break());
                }
                else if (!XmlConvertIsValid(c))
                {
                    continue;
                }
                else
                {
                    part.Append(c);
                }
            }

            Flush();
            if (!run.ChildElements.Any(c => c is not W.RunProperties))
            {
                run.AppendChild(new W.Text(string.Empty) { Space = SpaceProcessingModeValues.Preserve });
            }
        }

        private static bool XmlConvertIsValid(char c) => c >= 0x20 || char.IsSurrogate(c) || c is '\t';

        internal static Regex LiteralPattern(string given, bool caseSensitive, bool wholeWord)
        {
            var pattern = Regex.Escape(given ?? string.Empty);
            if (wholeWord && !string.IsNullOrEmpty(given))
            {
                if (char.IsLetterOrDigit(given[0]) || given[0] == '_')
                {
                    pattern = @"(?<![\w])" + pattern;
                }

                if (char.IsLetterOrDigit(given[^1]) || given[^1] == '_')
                {
                    pattern += @"(?![\w])";
                }
            }

            return new Regex(pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        /// <summary>Splits a run at a text offset; returns the second half (placed after the first).</summary>
        private static W.Run SplitRun(W.Run run, int offset)
        {
            var text = RunText(run);
            var second = (W.Run)run.CloneNode(true);
            SetRunText(run, text[..offset]);
            SetRunText(second, text[offset..]);
            run.InsertAfterSelf(second);
            return second;
        }

        /// <summary>Splits runs so that the paragraph text [start, end) is exactly the returned runs.</summary>
        internal static List<W.Run> Isolate(W.Paragraph paragraph, int start, int end)
        {
            var result = new List<W.Run>();
            var position = 0;
            foreach (var run in TextRuns(paragraph))
            {
                var length = RunText(run).Length;
                var runStart = position;
                var runEnd = position + length;
                position = runEnd;
                if (length == 0 || runEnd <= start || runStart >= end)
                {
                    continue;
                }

                var current = run;
                if (start > runStart)
                {
                    current = SplitRun(current, start - runStart);
                    runStart = start;
                }

                if (end < runEnd)
                {
                    SplitRun(current, end - runStart);
                }

                result.Add(current);
            }

            return result;
        }

        internal static List<TextSelection> Find(WordDocument document, W.Paragraph paragraph, Regex pattern)
        {
            var found = new List<TextSelection>();
            var text = ParagraphText(paragraph);
            if (text.Length == 0)
            {
                return found;
            }

            foreach (var match in pattern.Matches(text).Where(m => m.Length > 0).Reverse())
            {
                var runs = Isolate(paragraph, match.Index, match.Index + match.Length);
                if (runs.Count > 0)
                {
                    found.Insert(0, new TextSelection(document, runs, match.Value));
                }
            }

            return found;
        }

        internal static int ReplaceText(W.Paragraph paragraph, Regex pattern, string replace)
        {
            var text = ParagraphText(paragraph);
            if (text.Length == 0)
            {
                return 0;
            }

            var matches = pattern.Matches(text).Where(m => m.Length > 0).ToList();
            for (var i = matches.Count - 1; i >= 0; i--)
            {
                var runs = Isolate(paragraph, matches[i].Index, matches[i].Index + matches[i].Length);
                if (runs.Count == 0)
                {
                    continue;
                }

                SetRunText(runs[0], replace);
                foreach (var run in runs.Skip(1))
                {
                    run.Remove();
                }
            }

            return matches.Count;
        }

        /// <summary>
        /// Puts body items where each match stands: the paragraph is split around the match, the items go
        /// between the two halves, and a half left without content is dropped.
        /// </summary>
        internal static int ReplaceWithBlocks(W.Paragraph paragraph, Regex pattern, Func<List<OpenXmlElement>> blocks)
        {
            var count = 0;
            var current = paragraph;
            while (current?.Parent != null)
            {
                var match = pattern.Match(ParagraphText(current));
                if (!match.Success || match.Length == 0)
                {
                    break;
                }

                var runs = Isolate(current, match.Index, match.Index + match.Length);
                if (runs.Count == 0)
                {
                    break;
                }

                var after = SplitParagraph(current, runs);
                OpenXmlElement anchor = current;
                foreach (var block in blocks())
                {
                    anchor.InsertAfterSelf(block);
                    anchor = block;
                }

                if (IsEmpty(current))
                {
                    current.Remove();
                }

                if (IsEmpty(after) && after.ParagraphProperties?.SectionProperties == null)
                {
                    after.Remove();
                    after = null;
                }

                count++;
                current = after;
            }

            return count;
        }

        private static W.Paragraph SplitParagraph(W.Paragraph paragraph, List<W.Run> runs)
        {
            OpenXmlElement TopLevel(OpenXmlElement element)
            {
                while (element.Parent != paragraph)
                {
                    element = element.Parent;
                }

                return element;
            }

            var first = TopLevel(runs[0]);
            var last = TopLevel(runs[^1]);
            var after = new W.Paragraph();
            if (paragraph.ParagraphProperties != null)
            {
                var properties = (W.ParagraphProperties)paragraph.ParagraphProperties.CloneNode(true);
                properties.SectionProperties = null;
                if (paragraph.ParagraphProperties.SectionProperties is { } section)
                {
                    section.Remove();
                    properties.SectionProperties = section;
                }

                after.AppendChild(properties);
            }

            for (var sibling = last.NextSibling(); sibling != null;)
            {
                var next = sibling.NextSibling();
                sibling.Remove();
                after.AppendChild(sibling);
                sibling = next;
            }

            for (var element = first; element != null;)
            {
                var next = element == last ? null : element.NextSibling();
                element.Remove();
                element = next;
            }

            paragraph.InsertAfterSelf(after);
            return after;
        }

        private static bool IsEmpty(W.Paragraph paragraph) =>
            paragraph.ChildElements.All(c => c is W.ParagraphProperties or W.BookmarkStart or W.BookmarkEnd or W.ProofError
                                             || (c is W.Run r && IsTextRun(r) && RunText(r).Length == 0));

        /// <summary>Folds runs of the same format into one, so text typed in pieces reads as one range.</summary>
        internal static void Normalize(OpenXmlElement root)
        {
            foreach (var proof in root.Descendants<W.ProofError>().ToList())
            {
                proof.Remove();
            }

            foreach (var mark in root.Descendants<W.LastRenderedPageBreak>().ToList())
            {
                mark.Remove();
            }

            foreach (var paragraph in root.Descendants<W.Paragraph>().ToList())
            {
                W.Run previous = null;
                foreach (var child in paragraph.ChildElements.ToList())
                {
                    if (child is W.Run run && IsPlain(run))
                    {
                        if (previous != null && (previous.RunProperties?.OuterXml ?? string.Empty) == (run.RunProperties?.OuterXml ?? string.Empty))
                        {
                            SetRunText(previous, RunText(previous) + RunText(run));
                            run.Remove();
                            continue;
                        }

                        previous = run;
                    }
                    else
                    {
                        previous = null;
                    }
                }
            }
        }

        private static bool IsPlain(W.Run run) => run.ChildElements.All(c => c is W.RunProperties or W.Text or W.TabChar or W.Break);

        internal static string ComplexFieldCode(W.Run begin)
        {
            var code = new StringBuilder();
            var depth = 0;
            foreach (var run in begin.ElementsAfter().OfType<W.Run>())
            {
                if (run.GetFirstChild<W.FieldChar>() is { } mark)
                {
                    if (mark.FieldCharType?.Value == W.FieldCharValues.Begin)
                    {
                        depth++;
                    }
                    else if (depth == 0)
                    {
                        break;
                    }
                    else if (mark.FieldCharType?.Value == W.FieldCharValues.End)
                    {
                        depth--;
                    }
                }

                if (depth == 0)
                {
                    code.Append(string.Concat(run.Elements<W.FieldCode>().Select(f => f.Text)));
                }
            }

            return code.ToString();
        }

        /// <summary>Makes the package valid to save: table grids and cells, unique drawing ids, the body's section last.</summary>
        internal static void PrepareForSave(WordDocument document)
        {
            var width = document.LastSection?.PageSetup.ClientWidth ?? 468f;
            var roots = new List<OpenXmlElement> { document.Body };
            roots.AddRange(document.MainPart.HeaderParts.Select(h => (OpenXmlElement)h.Header).Where(h => h != null));
            roots.AddRange(document.MainPart.FooterParts.Select(f => (OpenXmlElement)f.Footer).Where(f => f != null));
            uint id = 1;
            foreach (var root in roots)
            {
                foreach (var table in root.Descendants<W.Table>().Reverse().ToList())
                {
                    TableLayout.Prepare(table, width);
                }

                foreach (var properties in root.Descendants<DW.DocProperties>())
                {
                    properties.Id = id++;
                }
            }

            var body = document.Body;
            var section = body.GetFirstChild<W.SectionProperties>();
            if (section == null && body.HasChildren)
            {
                body.AppendChild(WordDocument.NewSectionProperties());
            }
            else if (section != null && body.LastChild != section)
            {
                section.Remove();
                body.AppendChild(section);
            }
        }
    }

    /// <summary>Brings elements of one document into another with the parts they refer to.</summary>
    internal static class Importer
    {
        internal static OpenXmlElement Import(WordDocument target, WordDocument source, OpenXmlElement element)
        {
            var copy = element.Parent == null ? element : element.CloneNode(true);
            if (source == null || source == target)
            {
                return copy;
            }

            foreach (var blip in SelfAndDescendants<A.Blip>(copy).Where(b => b.Embed?.Value != null))
            {
                blip.Embed = CopyImage(target, source, blip.Embed.Value);
            }

            foreach (var image in SelfAndDescendants<V.ImageData>(copy).Where(i => i.RelationshipId?.Value != null))
            {
                image.RelationshipId = CopyImage(target, source, image.RelationshipId.Value);
            }

            foreach (var link in SelfAndDescendants<W.Hyperlink>(copy).Where(h => h.Id?.Value != null))
            {
                var relationship = source.MainPart.HyperlinkRelationships.FirstOrDefault(r => r.Id == link.Id.Value);
                link.Id = relationship == null ? null : target.MainPart.AddHyperlinkRelationship(relationship.Uri, relationship.IsExternal).Id;
            }

            Styles.CopyMissing(target, source, copy);
            Numbering.Copy(target, source, copy);
            return copy;
        }

        private static string CopyImage(WordDocument target, WordDocument source, string id)
        {
            if (source.MainPart.GetPartById(id) is not ImagePart part)
            {
                return id;
            }

            var copy = target.MainPart.AddImagePart(part.ContentType);
            using (var stream = part.GetStream())
            {
                copy.FeedData(stream);
            }

            return target.MainPart.GetIdOfPart(copy);
        }

        internal static IEnumerable<T> SelfAndDescendants<T>(OpenXmlElement element) where T : OpenXmlElement =>
            element is T self ? new[] { self }.Concat(element.Descendants<T>()) : element.Descendants<T>();

        /// <summary>Keeps the text only: run formats and paragraph styles go.</summary>
        internal static void StripFormatting(OpenXmlElement element)
        {
            foreach (var properties in SelfAndDescendants<W.RunProperties>(element).ToList())
            {
                properties.Remove();
            }

            foreach (var style in SelfAndDescendants<W.ParagraphStyleId>(element).ToList())
            {
                style.Remove();
            }
        }
    }

    internal static class Styles
    {
        internal static W.Styles Get(WordDocument document)
        {
            var part = document.MainPart.StyleDefinitionsPart ?? document.MainPart.AddNewPart<StyleDefinitionsPart>();
            return part.Styles ??= new W.Styles();
        }

        internal static void EnsureDefaults(WordDocument document)
        {
            var styles = Get(document);
            if (styles.DocDefaults == null)
            {
                styles.PrependChild(new W.DocDefaults(
                    new W.RunPropertiesDefault(new W.RunPropertiesBaseStyle(
                        new W.RunFonts { Ascii = "Calibri", HighAnsi = "Calibri", ComplexScript = "Calibri", EastAsia = "Calibri" },
                        new W.FontSize { Val = "22" }, new W.FontSizeComplexScript { Val = "22" })),
                    new W.ParagraphPropertiesDefault(new W.ParagraphPropertiesBaseStyle(new W.SpacingBetweenLines { After = "160", Line = "259", LineRule = W.LineSpacingRuleValues.Auto }))));
            }

            if (Find(styles, "Normal") == null)
            {
                styles.AppendChild(new W.Style(new W.StyleName { Val = "Normal" }, new W.PrimaryStyle())
                { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true });
            }
        }

        private static W.Style Find(W.Styles styles, string name) =>
            styles.Elements<W.Style>().FirstOrDefault(s => string.Equals(s.StyleName?.Val?.Value, name, StringComparison.OrdinalIgnoreCase))
            ?? styles.Elements<W.Style>().FirstOrDefault(s => string.Equals(s.StyleId?.Value, name.Replace(" ", string.Empty), StringComparison.OrdinalIgnoreCase));

        /// <summary>The id of the paragraph style of that name; a style the document lacks is added.</summary>
        internal static string ParagraphStyleId(WordDocument document, string name)
        {
            var styles = Get(document);
            var style = Find(styles, name);
            if (style != null)
            {
                return style.StyleId?.Value;
            }

            var heading = Regex.Match(name, @"^(heading|toc) (\d)$", RegexOptions.IgnoreCase);
            var id = heading.Success
                ? (heading.Groups[1].Value.Equals("toc", StringComparison.OrdinalIgnoreCase) ? "TOC" : "Heading") + heading.Groups[2].Value
                : Regex.Replace(name, @"[^A-Za-z0-9]", string.Empty);
            style = new W.Style(new W.StyleName { Val = name }, new W.BasedOn { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = id };
            if (heading.Success)
            {
                var level = int.Parse(heading.Groups[2].Value);
                var isToc = id.StartsWith("TOC");
                style.Append(new W.NextParagraphStyle { Val = "Normal" }, new W.PrimaryStyle(), isToc
                    ? new W.StyleParagraphProperties(new W.SpacingBetweenLines { After = "60" }, new W.Indentation { Left = ((level - 1) * 220).ToString() })
                    : new W.StyleParagraphProperties(new W.KeepNext(), new W.SpacingBetweenLines { Before = "240", After = "60" }, new W.OutlineLevel { Val = level - 1 }));
                if (!isToc)
                {
                    style.Append(new W.StyleRunProperties(new W.Bold(), new W.FontSize { Val = (32 - 4 * level).ToString() }));
                }
            }
            else
            {
                style.Append(new W.PrimaryStyle());
            }

            styles.AppendChild(style);
            return id;
        }

        internal static void EnsureTableGrid(WordDocument document)
        {
            var styles = Get(document);
            if (styles.Elements<W.Style>().Any(s => s.StyleId?.Value == "TableGrid"))
            {
                return;
            }

            styles.AppendChild(new W.Style(
                new W.StyleName { Val = "Table Grid" },
                new W.StyleTableProperties(new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" },
                    new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" },
                    new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "auto" })))
            { Type = W.StyleValues.Table, StyleId = "TableGrid" });
        }

        /// <summary>Copies the styles the element names (and what they are based on) that the target lacks.</summary>
        internal static void CopyMissing(WordDocument target, WordDocument source, OpenXmlElement element)
        {
            var sourceStyles = source.MainPart.StyleDefinitionsPart?.Styles;
            if (sourceStyles == null)
            {
                return;
            }

            var targetStyles = Get(target);
            var have = targetStyles.Elements<W.Style>().Select(s => s.StyleId?.Value).Where(s => s != null).ToHashSet();

            // A style the target has under the same name is the target's (its own look wins).
            foreach (var reference in Importer.SelfAndDescendants<OpenXmlLeafElement>(element).Where(e => e is W.ParagraphStyleId or W.RunStyle or W.TableStyle).ToList())
            {
                var id = reference.GetAttributes().FirstOrDefault(a => a.LocalName == "val").Value;
                var name = sourceStyles.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == id)?.StyleName?.Val?.Value;
                var same = name == null || have.Contains(id) ? null : targetStyles.Elements<W.Style>()
                    .FirstOrDefault(s => string.Equals(s.StyleName?.Val?.Value, name, StringComparison.OrdinalIgnoreCase));
                if (same?.StyleId?.Value != null)
                {
                    reference.SetAttribute(new OpenXmlAttribute("w", "val", "http://schemas.openxmlformats.org/wordprocessingml/2006/main", same.StyleId.Value));
                }
            }

            var wanted = new Queue<string>(Importer.SelfAndDescendants<OpenXmlLeafElement>(element)
                .Where(e => e is W.ParagraphStyleId or W.RunStyle or W.TableStyle)
                .Select(e => e.GetAttributes().FirstOrDefault(a => a.LocalName == "val").Value)
                .Where(v => v != null).Distinct());
            while (wanted.Count > 0)
            {
                var id = wanted.Dequeue();
                if (!have.Add(id))
                {
                    continue;
                }

                var style = sourceStyles.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == id);
                if (style == null)
                {
                    continue;
                }

                targetStyles.AppendChild(style.CloneNode(true));
                foreach (var next in new[] { style.BasedOn?.Val?.Value, style.LinkedStyle?.Val?.Value }.Where(n => n != null))
                {
                    wanted.Enqueue(next);
                }
            }
        }
    }

    internal static class Numbering
    {
        /// <summary>Gives the lists the element uses their own definitions in the target.</summary>
        internal static void Copy(WordDocument target, WordDocument source, OpenXmlElement element)
        {
            var references = Importer.SelfAndDescendants<W.NumberingId>(element).Where(n => n.Val?.Value > 0).ToList();
            var sourceNumbering = source.MainPart.NumberingDefinitionsPart?.Numbering;
            if (references.Count == 0 || sourceNumbering == null)
            {
                return;
            }

            var part = target.MainPart.NumberingDefinitionsPart ?? target.MainPart.AddNewPart<NumberingDefinitionsPart>();
            var numbering = part.Numbering ??= new W.Numbering();
            var map = new Dictionary<int, int>();
            foreach (var reference in references)
            {
                var id = reference.Val.Value;
                if (!map.TryGetValue(id, out var newId))
                {
                    var instance = sourceNumbering.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID?.Value == id);
                    var abstractNum = sourceNumbering.Elements<W.AbstractNum>().FirstOrDefault(a => a.AbstractNumberId?.Value == instance?.AbstractNumId?.Val?.Value);
                    if (instance == null || abstractNum == null)
                    {
                        continue;
                    }

                    var abstractId = numbering.Elements<W.AbstractNum>().Select(a => a.AbstractNumberId?.Value ?? 0).DefaultIfEmpty(-1).Max() + 1;
                    newId = numbering.Elements<W.NumberingInstance>().Select(n => n.NumberID?.Value ?? 0).DefaultIfEmpty(0).Max() + 1;
                    var abstractCopy = (W.AbstractNum)abstractNum.CloneNode(true);
                    abstractCopy.AbstractNumberId = abstractId;
                    abstractCopy.RemoveAllChildren<W.Nsid>();
                    var lastAbstract = numbering.Elements<W.AbstractNum>().LastOrDefault();
                    if (lastAbstract != null)
                    {
                        lastAbstract.InsertAfterSelf(abstractCopy);
                    }
                    else
                    {
                        numbering.PrependChild(abstractCopy);
                    }

                    numbering.AppendChild(new W.NumberingInstance(new W.AbstractNumId { Val = abstractId }) { NumberID = newId });
                    map[id] = newId;
                }

                reference.Val = newId;
            }
        }
    }

    internal static class Pictures
    {
        internal static W.Run Create(WordDocument document, byte[] bytes)
        {
            var (type, widthPx, heightPx) = Describe(bytes);
            var part = document.MainPart.AddImagePart(type);
            using (var stream = new MemoryStream(bytes))
            {
                part.FeedData(stream);
            }

            var relationshipId = document.MainPart.GetIdOfPart(part);
            var id = document.NextDrawingId();
            long cx = (long)(widthPx * 9525L), cy = (long)(heightPx * 9525L);
            var inline = new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                new DW.DocProperties { Id = id, Name = "Picture " + id },
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                new A.Graphic(new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = "Picture " + id }, new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(new A.Blip { Embed = relationshipId }, new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(
                            new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
            return new W.Run(new W.Drawing(inline));
        }

        internal static void Resize(OpenXmlElement run, long cx, long cy)
        {
            foreach (var extent in run.Descendants<DW.Extent>())
            {
                extent.Cx = cx;
                extent.Cy = cy;
            }

            foreach (var extents in run.Descendants<A.Extents>())
            {
                extents.Cx = cx;
                extents.Cy = cy;
            }
        }

        /// <summary>The image's type and its size in pixels, read from its header.</summary>
        private static (PartTypeInfo Type, int Width, int Height) Describe(byte[] b)
        {
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                return (ImagePartType.Png, (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19], (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23]);
            }

            if (b.Length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                return (ImagePartType.Gif, b[6] | (b[7] << 8), b[8] | (b[9] << 8));
            }

            if (b.Length > 26 && b[0] == 'B' && b[1] == 'M')
            {
                return (ImagePartType.Bmp, BitConverter.ToInt32(b, 18), Math.Abs(BitConverter.ToInt32(b, 22)));
            }

            if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                var i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF)
                    {
                        i++;
                        continue;
                    }

                    var marker = b[i + 1];
                    var length = (b[i + 2] << 8) | b[i + 3];
                    if (marker is >= 0xC0 and <= 0xCF and not 0xC4 and not 0xC8 and not 0xCC)
                    {
                        return (ImagePartType.Jpeg, (b[i + 7] << 8) | b[i + 8], (b[i + 5] << 8) | b[i + 6]);
                    }

                    i += 2 + length;
                }

                return (ImagePartType.Jpeg, 100, 100);
            }

            throw new ArgumentException("The picture is not a PNG, JPEG, GIF or BMP image.");
        }
    }

    /// <summary>
    /// Fills the table of contents field with the document's headings (levels from its \o switch, 1-3
    /// by default), one paragraph an entry in the TOC n style; page numbers are left to Word.
    /// </summary>
    internal static class TableOfContents
    {
        internal static void Update(WordDocument document)
        {
            var body = document.Body;
            var (first, last, code) = FindField(body);
            if (first == null)
            {
                return;
            }

            var levels = Regex.Match(code, @"\\o\s+""(\d)-(\d)""");
            int from = levels.Success ? int.Parse(levels.Groups[1].Value) : 1, to = levels.Success ? int.Parse(levels.Groups[2].Value) : 3;
            var field = new HashSet<OpenXmlElement>(body.ChildElements.SkipWhile(e => e != first).TakeWhile(e => e != last).Append(last));
            var entries = body.Descendants<W.Paragraph>()
                .Where(p => !field.Contains(p) && !p.Ancestors().Any(a => field.Contains(a)))
                .Select(p => (Paragraph: p, Level: HeadingLevel(document, p)))
                .Where(e => e.Level >= from && e.Level <= to && TextEngine.ParagraphText(e.Paragraph).Trim().Length > 0)
                .Select(e => (Text: TextEngine.ParagraphText(e.Paragraph).Replace('\v', ' ').Trim(), e.Level))
                .ToList();

            var paragraphs = new List<W.Paragraph>();
            foreach (var (text, level) in entries.DefaultIfEmpty(("No table of contents entries found.", 0)))
            {
                var paragraph = new W.Paragraph();
                if (level > 0)
                {
                    paragraph.AppendChild(new W.ParagraphProperties(new W.ParagraphStyleId { Val = Styles.ParagraphStyleId(document, "toc " + level) }));
                }

                var run = new W.Run();
                TextEngine.SetRunText(run, text);
                paragraph.AppendChild(run);
                paragraphs.Add(paragraph);
            }

            var head = paragraphs[0];
            var firstRun = head.Elements<W.Run>().First();
            firstRun.InsertBeforeSelf(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Begin, Dirty = true }));
            firstRun.InsertBeforeSelf(new W.Run(new W.FieldCode(" " + code.Trim() + " ") { Space = SpaceProcessingModeValues.Preserve }));
            firstRun.InsertBeforeSelf(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }));
            paragraphs[^1].AppendChild(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.End }));

            OpenXmlElement anchor = first;
            foreach (var paragraph in paragraphs)
            {
                anchor.InsertAfterSelf(paragraph);
                anchor = paragraph;
            }

            foreach (var old in field)
            {
                old.Remove();
            }
        }

        /// <summary>The body paragraphs the TOC field spans and its code.</summary>
        private static (W.Paragraph First, W.Paragraph Last, string Code) FindField(W.Body body)
        {
            foreach (var paragraph in body.Elements<W.Paragraph>())
            {
                var simple = paragraph.Elements<W.SimpleField>().FirstOrDefault(f => f.Instruction?.Value?.TrimStart().StartsWith("TOC", StringComparison.OrdinalIgnoreCase) == true);
                if (simple != null)
                {
                    return (paragraph, paragraph, simple.Instruction.Value);
                }

                foreach (var begin in paragraph.Elements<W.Run>().Where(r => r.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value == W.FieldCharValues.Begin))
                {
                    var code = TextEngine.ComplexFieldCode(begin);
                    if (!code.TrimStart().StartsWith("TOC", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // The field ends at the matching end mark, which may be paragraphs later.
                    var depth = 0;
                    foreach (var run in begin.ElementsAfter().OfType<W.Run>().Concat(paragraph.ElementsAfter().OfType<W.Paragraph>().SelectMany(p => p.Elements<W.Run>())))
                    {
                        var mark = run.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
                        if (mark == W.FieldCharValues.Begin)
                        {
                            depth++;
                        }
                        else if (mark == W.FieldCharValues.End)
                        {
                            if (depth == 0)
                            {
                                return (paragraph, run.Ancestors<W.Paragraph>().First(), code);
                            }

                            depth--;
                        }
                    }

                    return (paragraph, paragraph, code);
                }
            }

            return (null, null, null);
        }

        private static int HeadingLevel(WordDocument document, W.Paragraph paragraph)
        {
            var outline = paragraph.ParagraphProperties?.OutlineLevel?.Val?.Value;
            if (outline != null)
            {
                return outline.Value + 1;
            }

            var styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
            if (styleId == null)
            {
                return 0;
            }

            var style = document.MainPart.StyleDefinitionsPart?.Styles?.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == styleId);
            var styleOutline = style?.StyleParagraphProperties?.OutlineLevel?.Val?.Value;
            if (styleOutline != null)
            {
                return styleOutline.Value + 1;
            }

            var match = Regex.Match(style?.StyleName?.Val?.Value ?? styleId, @"^heading ?(\d)$", RegexOptions.IgnoreCase);
            return match.Success ? int.Parse(match.Groups[1].Value) : 0;
        }
    }
}
