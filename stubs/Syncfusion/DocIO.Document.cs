// Stand-in for Syncfusion DocIO's WordDocument (see DocIO.cs): a .docx package held open in memory through
// DocumentFormat.OpenXml, its sections, headers and footers, built-in properties, find/replace of text by
// text, by a document or by a body part, import of another document's content, and saving as .docx or
// HTML. Called members only.
using System.IO.Packaging;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.DocIO;
using Syncfusion.DocIO.OpenXmlBridge;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.DLS
{
    public interface IWordDocument
    {
        WSectionCollection Sections { get; }
        WSection LastSection { get; }
        IWSection AddSection();
    }

    public class WordDocument : IWordDocument, IDisposable
    {
        private readonly Dictionary<OpenXmlElement, Entity> _entities = new(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<OpenXmlElement, WSection> _sections = new(ReferenceEqualityComparer.Instance);
        private MemoryStream _stream;
        private WordprocessingDocument _package;
        private uint _nextDrawingId = 1000;

        public WordDocument()
        {
            _stream = new MemoryStream();
            _package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
            var main = _package.AddMainDocumentPart();
            main.Document = new W.Document(new W.Body());
            Styles.EnsureDefaults(this);
            BuiltinDocumentProperties = new BuiltinDocumentProperties();
        }

        public WordDocument(Stream stream, FormatType formatType) : this(stream, formatType, XHTMLValidationType.None)
        {
        }

        public WordDocument(string path, FormatType formatType)
        {
            using var file = File.OpenRead(path);
            Open(file, formatType);
        }

        public WordDocument(Stream stream, FormatType formatType, XHTMLValidationType validationType)
        {
            Open(stream, formatType);
        }

        internal WordprocessingDocument Package => _package;
        internal MainDocumentPart MainPart => _package.MainDocumentPart;
        internal W.Body Body => MainPart.Document.Body;

        public BuiltinDocumentProperties BuiltinDocumentProperties { get; private set; }

        public MailMerge MailMerge => new(this);

        public WSectionCollection Sections => new(this);

        public WSection LastSection => Sections.Count == 0 ? null : Sections[Sections.Count - 1];

        /// <summary>The number of sections (the document's child entities).</summary>
        public int Count => Sections.Count;

        private void Open(Stream stream, FormatType formatType)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            var bytes = data.ToArray();
            var isPackage = bytes.Length > 3 && bytes[0] == 'P' && bytes[1] == 'K';
            if (formatType == FormatType.Html || (formatType == FormatType.Automatic && !isPackage && LooksLikeText(bytes)))
            {
                _stream = new MemoryStream();
                _package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
                _package.AddMainDocumentPart().Document = new W.Document(new W.Body());
                Styles.EnsureDefaults(this);
                BuiltinDocumentProperties = new BuiltinDocumentProperties();
                var section = AddSection();
                HtmlBridge.AppendBlocks(this, section.Body, Encoding.UTF8.GetString(bytes));
                return;
            }

            if (!isPackage)
            {
                throw new NotSupportedException("Only Word documents in the Office Open XML (.docx) format or HTML can be opened.");
            }

            _stream = new MemoryStream();
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Position = 0;
            _package = WordprocessingDocument.Open(_stream, true);
            if (_package.DocumentType != WordprocessingDocumentType.Document)
            {
                _package.ChangeDocumentType(WordprocessingDocumentType.Document);
            }

            if (MainPart?.Document?.Body == null)
            {
                throw new InvalidDataException("Not a Word document.");
            }

            if (Body.GetFirstChild<W.SectionProperties>() == null && Body.ChildElements.Count > 0)
            {
                Body.AppendChild(NewSectionProperties());
            }

            TextEngine.Normalize(Body);
            foreach (var part in MainPart.HeaderParts.Select(h => (OpenXmlElement)h.Header)
                         .Concat(MainPart.FooterParts.Select(f => f.Footer)).Where(e => e != null))
            {
                TextEngine.Normalize(part);
            }

            BuiltinDocumentProperties = BuiltinDocumentProperties.Read(_package.PackageProperties);
        }

        private static bool LooksLikeText(byte[] bytes)
        {
            var head = Encoding.UTF8.GetString(bytes, 0, Math.Min(bytes.Length, 512)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
            return head.StartsWith('<') || bytes.Length == 0 || !bytes.Take(512).Contains((byte)0);
        }

        internal static W.SectionProperties NewSectionProperties() => new(
            new W.PageSize { Width = 12240U, Height = 15840U },
            new W.PageMargin { Top = 1440, Right = 1440U, Bottom = 1440, Left = 1440U, Header = 720U, Footer = 720U, Gutter = 0U });

        internal uint NextDrawingId() => _nextDrawingId++;

        /// <summary>The entity that stands for an element; the same element always gives the same entity.</summary>
        internal Entity Wrap(OpenXmlElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (_entities.TryGetValue(element, out var entity))
            {
                return entity;
            }

            entity = element switch
            {
                W.Paragraph p => new WParagraph(this, p),
                W.Table t => new WTable(this, t),
                W.TableRow r => new WTableRow(this, r),
                W.TableCell c => new WTableCell(this, c),
                W.SdtBlock b => new BlockContentControl(this, b),
                W.SdtRun s => new InlineContentControl(this, s),
                W.SimpleField or W.Hyperlink => new WField(this, element),
                W.Run r => ParagraphItem.ForRun(this, r),
                _ => new ParagraphItem(this, element, EntityType.Undefined)
            };
            _entities[element] = entity;
            return entity;
        }

        internal void Register(Entity entity) => _entities[entity.Element] = entity;

        internal Entity WrapHeaderFooter(OpenXmlElement root)
        {
            if (!_entities.TryGetValue(root, out var entity))
            {
                entity = new HeaderFooter(this, root);
                _entities[root] = entity;
            }

            return entity;
        }

        internal WSection SectionFor(OpenXmlElement sectionProperties)
        {
            if (!_sections.TryGetValue(sectionProperties, out var section))
            {
                section = new WSection(this, sectionProperties);
                _sections[sectionProperties] = section;
            }

            return section;
        }

        /// <summary>The section-ending properties in body order (the body's own last).</summary>
        internal List<W.SectionProperties> SectionPropertiesList()
        {
            var list = Body.Elements<W.Paragraph>().Select(p => p.ParagraphProperties?.SectionProperties)
                .Where(s => s != null).ToList();
            var last = Body.GetFirstChild<W.SectionProperties>();
            if (last != null)
            {
                list.Add(last);
            }

            return list;
        }

        public IWSection AddSection()
        {
            var last = Body.GetFirstChild<W.SectionProperties>();
            if (last == null)
            {
                Body.AppendChild(NewSectionProperties());
            }
            else
            {
                // The current last section ends at a break paragraph that takes over its properties
                // (the same element, so that section keeps its identity); the new one gets a copy.
                var copy = (W.SectionProperties)last.CloneNode(true);
                copy.RemoveAllChildren<W.HeaderReference>();
                copy.RemoveAllChildren<W.FooterReference>();
                last.Remove();
                Body.AppendChild(new W.Paragraph(new W.ParagraphProperties(last)));
                Body.AppendChild(copy);
            }

            return LastSection;
        }

        public TextSelection[] FindAll(Regex pattern)
        {
            var found = new List<TextSelection>();
            foreach (var paragraph in AllParagraphs())
            {
                found.AddRange(TextEngine.Find(this, paragraph, pattern));
            }

            return found.ToArray();
        }

        public int Replace(string given, string replace, bool caseSensitive, bool wholeWord) =>
            Replace(TextEngine.LiteralPattern(given, caseSensitive, wholeWord), replace);

        public int Replace(Regex pattern, string replace)
        {
            var count = 0;
            foreach (var paragraph in AllParagraphs().ToList())
            {
                count += TextEngine.ReplaceText(paragraph, pattern, replace ?? string.Empty);
            }

            return count;
        }

        public int Replace(string given, IWordDocument replaceDoc, bool caseSensitive, bool wholeWord)
        {
            var source = (WordDocument)replaceDoc;
            return ReplaceWithBlocks(TextEngine.LiteralPattern(given, caseSensitive, wholeWord),
                () => source.BodyBlocks().Select(b => Importer.Import(this, source, b)).ToList());
        }

        public int Replace(string given, TextBodyPart textPart, bool caseSensitive, bool wholeWord) =>
            ReplaceWithBlocks(TextEngine.LiteralPattern(given, caseSensitive, wholeWord),
                () => textPart.Container.ChildElements.Where(TextEngine.IsBlock)
                    .Select(b => Importer.Import(this, textPart.Document, b)).ToList());

        private int ReplaceWithBlocks(Regex pattern, Func<List<OpenXmlElement>> blocks)
        {
            var count = 0;
            foreach (var paragraph in AllParagraphs().ToList())
            {
                count += TextEngine.ReplaceWithBlocks(paragraph, pattern, blocks);
            }

            return count;
        }

        /// <summary>Adds the other document's content at the end of this one.</summary>
        public void ImportContent(IWordDocument document, ImportOptions importOptions)
        {
            var source = (WordDocument)document;
            if (LastSection == null)
            {
                AddSection();
            }

            var body = LastSection.Body;
            foreach (var block in source.BodyBlocks())
            {
                var copy = Importer.Import(this, source, block);
                if (importOptions == ImportOptions.KeepTextOnly)
                {
                    Importer.StripFormatting(copy);
                }

                body.InsertBlock(body.Blocks().Count(), copy);
            }
        }

        public void UpdateTableOfContents() => TableOfContents.Update(this);

        public void Save(Stream stream) => Save(stream, FormatType.Docx);

        public void Save(string path, FormatType formatType)
        {
            using var file = File.Create(path);
            Save(file, formatType);
        }

        public void Save(Stream stream, FormatType formatType)
        {
            if (formatType == FormatType.Html)
            {
                var html = HtmlBridge.ToHtml(this);
                var bytes = new UTF8Encoding(false).GetBytes(html);
                stream.Write(bytes, 0, bytes.Length);
                return;
            }

            TextEngine.PrepareForSave(this);
            BuiltinDocumentProperties.Write(_package.PackageProperties);
            _package.Save();
            // The package is cloned through a buffer, as a clone needs a readable, seekable stream and
            // callers also pass write-only ones (a FileStream opened with FileAccess.Write).
            var buffer = new MemoryStream();
            using (_package.Clone(buffer)) { }
            buffer.WriteTo(stream);
        }

        public void Close() => Dispose();

        public void Dispose()
        {
            _package?.Dispose();
            _package = null;
        }

        /// <summary>Every paragraph of the body, headers and footers, in document order (nested ones too).</summary>
        internal IEnumerable<W.Paragraph> AllParagraphs()
        {
            foreach (var paragraph in Body.Descendants<W.Paragraph>())
            {
                yield return paragraph;
            }

            foreach (var header in MainPart.HeaderParts.Select(h => h.Header).Where(h => h != null))
            {
                foreach (var paragraph in header.Descendants<W.Paragraph>())
                {
                    yield return paragraph;
                }
            }

            foreach (var footer in MainPart.FooterParts.Select(f => f.Footer).Where(f => f != null))
            {
                foreach (var paragraph in footer.Descendants<W.Paragraph>())
                {
                    yield return paragraph;
                }
            }
        }

        /// <summary>The block items of all sections, section breaks left out.</summary>
        internal IEnumerable<OpenXmlElement> BodyBlocks() =>
            Body.ChildElements.Where(e => TextEngine.IsBlock(e) && !TextEngine.IsSectionBreak(e));

        internal IEnumerable<string> ParagraphTexts() =>
            Body.Descendants<W.Paragraph>().Select(p => TextEngine.ParagraphText(p));
    }

    public class WSectionCollection : IEnumerable<WSection>
    {
        private readonly WordDocument _document;

        internal WSectionCollection(WordDocument document)
        {
            _document = document;
        }

        private List<WSection> List() => _document.SectionPropertiesList().Select(_document.SectionFor).ToList();

        public int Count => List().Count;

        public WSection this[int index] => List()[index];

        public IEnumerator<WSection> GetEnumerator() => List().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IWSection : IEntity
    {
        WTextBody Body { get; }
        IWParagraphCollection Paragraphs { get; }
        IWTableCollection Tables { get; }
        WHeadersFooters HeadersFooters { get; }
        WPageSetup PageSetup { get; }
        IWParagraph AddParagraph();
        IWTable AddTable();
    }

    /// <summary>
    /// A section: the body items up to a paragraph that carries section properties, or up to the end
    /// of the body for the last section (whose properties are the body's own).
    /// </summary>
    public class WSection : Entity, IWSection
    {
        internal WSection(WordDocument document, OpenXmlElement sectionProperties) : base(document, sectionProperties, EntityType.Section)
        {
            Body = new SectionBody(this);
        }

        internal W.SectionProperties Properties => (W.SectionProperties)Element;

        public WTextBody Body { get; }

        public IWParagraphCollection Paragraphs => Body.Paragraphs;

        public IWTableCollection Tables => Body.Tables;

        public WHeadersFooters HeadersFooters => new(this);

        public WPageSetup PageSetup => new(Properties);

        public override Entity Owner => null;

        public IWParagraph AddParagraph() => Body.AddParagraph();

        public IWTable AddTable() => Body.AddTable();

        /// <summary>The body elements this section spans, its break paragraph included.</summary>
        internal List<OpenXmlElement> Range()
        {
            var body = Document.Body;
            var children = body.ChildElements.ToList();
            var last = Properties.Parent == body;
            var end = last ? children.Count : children.IndexOf(Properties.Parent?.Parent) + 1;
            var i = last ? children.Count - 1 : end - 2;
            while (i >= 0 && !(children[i] is W.Paragraph p && p.ParagraphProperties?.SectionProperties != null))
            {
                i--;
            }

            return children.GetRange(i + 1, Math.Max(0, end - i - 1));
        }
    }

    /// <summary>The body of one section (its range of the document body).</summary>
    internal class SectionBody : WTextBody
    {
        private readonly WSection _section;

        internal SectionBody(WSection section) : base(section.Document, section.Element)
        {
            _section = section;
        }

        public override Entity Owner => _section;

        internal override IEnumerable<OpenXmlElement> Blocks() =>
            _section.Range().Where(e => TextEngine.IsBlock(e) && !TextEngine.IsSectionBreak(e));

        internal override void InsertBlock(int index, OpenXmlElement block)
        {
            var blocks = Blocks().ToList();
            if (index < blocks.Count)
            {
                blocks[index].InsertBeforeSelf(block);
                return;
            }

            var properties = _section.Properties;
            var body = Document.Body;
            if (properties.Parent == body)
            {
                properties.InsertBeforeSelf(block);
                return;
            }

            var breakParagraph = (W.Paragraph)properties.Parent.Parent;
            if (TextEngine.IsSectionBreak(breakParagraph) || block is not W.Paragraph paragraph)
            {
                breakParagraph.InsertBeforeSelf(block);
                return;
            }

            // The break paragraph holds text: the new last paragraph takes over the section's end.
            breakParagraph.InsertAfterSelf(block);
            properties.Remove();
            (paragraph.ParagraphProperties ??= new W.ParagraphProperties()).AppendChild(properties);
        }
    }

    public class WPageSetup
    {
        private readonly W.SectionProperties _properties;

        internal WPageSetup(W.SectionProperties properties)
        {
            _properties = properties;
        }

        /// <summary>The width between the margins, in points.</summary>
        public float ClientWidth
        {
            get
            {
                var size = _properties.GetFirstChild<W.PageSize>();
                var margin = _properties.GetFirstChild<W.PageMargin>();
                var width = size?.Width?.Value ?? 12240U;
                var left = margin?.Left?.Value ?? 1440U;
                var right = margin?.Right?.Value ?? 1440U;
                return (width - left - right) / 20f;
            }
        }
    }

    public class WHeadersFooters : IEnumerable<HeaderFooter>
    {
        private readonly WSection _section;

        internal WHeadersFooters(WSection section)
        {
            _section = section;
        }

        public HeaderFooter Header => Get(true, W.HeaderFooterValues.Default);
        public HeaderFooter Footer => Get(false, W.HeaderFooterValues.Default);
        public HeaderFooter FirstPageHeader => Get(true, W.HeaderFooterValues.First);
        public HeaderFooter FirstPageFooter => Get(false, W.HeaderFooterValues.First);
        public HeaderFooter EvenHeader => Get(true, W.HeaderFooterValues.Even);
        public HeaderFooter EvenFooter => Get(false, W.HeaderFooterValues.Even);

        private HeaderFooter Get(bool header, W.HeaderFooterValues type)
        {
            var document = _section.Document;
            var properties = _section.Properties;
            OpenXmlElement root = null;
            if (header)
            {
                var reference = properties.Elements<W.HeaderReference>().FirstOrDefault(r => (r.Type?.Value ?? W.HeaderFooterValues.Default) == type);
                if (reference?.Id?.Value != null && document.MainPart.GetPartById(reference.Id.Value) is HeaderPart part)
                {
                    root = part.Header;
                }
            }
            else
            {
                var reference = properties.Elements<W.FooterReference>().FirstOrDefault(r => (r.Type?.Value ?? W.HeaderFooterValues.Default) == type);
                if (reference?.Id?.Value != null && document.MainPart.GetPartById(reference.Id.Value) is FooterPart part)
                {
                    root = part.Footer;
                }
            }

            // A section without that header or footer gets an empty, unattached one.
            return root == null ? new HeaderFooter(document, header ? new W.Header() : new W.Footer()) : (HeaderFooter)document.WrapHeaderFooter(root);
        }

        public IEnumerator<HeaderFooter> GetEnumerator()
        {
            yield return Header;
            yield return Footer;
            yield return EvenHeader;
            yield return EvenFooter;
            yield return FirstPageHeader;
            yield return FirstPageFooter;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class HeaderFooter : WTextBody
    {
        internal HeaderFooter(WordDocument document, OpenXmlElement root) : base(document, root, EntityType.HeaderFooter)
        {
        }

        public override Entity Owner => null;
    }

    /// <summary>Body items that are not in a document yet, put in at a placeholder by Replace.</summary>
    public class TextBodyPart
    {
        public TextBodyPart(WordDocument document)
        {
            Document = document;
            Container = new W.Body();
            BodyItems = new BodyItemCollection(new DetachedBody(document, Container));
        }

        internal WordDocument Document { get; }
        internal W.Body Container { get; }

        public BodyItemCollection BodyItems { get; }
    }

    /// <summary>The document's built-in properties, kept in the package's core properties.</summary>
    public class BuiltinDocumentProperties
    {
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Keywords { get; set; }
        public string Comments { get; set; }
        public string Category { get; set; }
        public string LastAuthor { get; set; }
        public DateTime CreateDate { get; set; } = DateTime.UtcNow;
        public DateTime LastSaveDate { get; set; } = DateTime.UtcNow;

        internal static BuiltinDocumentProperties Read(IPackageProperties properties) => new()
        {
            Title = properties.Title,
            Subject = properties.Subject,
            Author = properties.Creator,
            Keywords = properties.Keywords,
            Comments = properties.Description,
            Category = properties.Category,
            LastAuthor = properties.LastModifiedBy,
            CreateDate = properties.Created ?? DateTime.UtcNow,
            LastSaveDate = properties.Modified ?? DateTime.UtcNow
        };

        internal void Write(IPackageProperties properties)
        {
            properties.Title = Title;
            properties.Subject = Subject;
            properties.Creator = Author;
            properties.Keywords = Keywords;
            properties.Description = Comments;
            properties.Category = Category;
            properties.LastModifiedBy = LastAuthor;
            properties.Created = CreateDate;
            properties.Modified = LastSaveDate;
        }
    }

    /// <summary>One match of FindAll: the runs the matched text was split into.</summary>
    public class TextSelection
    {
        private readonly WordDocument _document;
        private readonly List<W.Run> _runs;

        internal TextSelection(WordDocument document, List<W.Run> runs, string text)
        {
            _document = document;
            _runs = runs;
            SelectedText = text;
        }

        public string SelectedText { get; }

        /// <summary>The matched text as one text range (the first run, the others folded into it).</summary>
        public WTextRange GetAsOneRange()
        {
            var first = _runs[0];
            if (_runs.Count > 1)
            {
                TextEngine.SetRunText(first, string.Concat(_runs.Select(TextEngine.RunText)));
                foreach (var run in _runs.Skip(1))
                {
                    run.Remove();
                }

                _runs.RemoveRange(1, _runs.Count - 1);
            }

            return (WTextRange)_document.Wrap(first);
        }
    }
}
