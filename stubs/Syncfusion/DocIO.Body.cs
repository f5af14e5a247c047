// Stand-in for Syncfusion DocIO's body entities (see DocIO.cs): text bodies, paragraphs and what they
// hold (text ranges, pictures, fields, breaks, content controls, text boxes, shapes), their formats and
// the live collections over them. Each entity wraps its DocumentFormat.OpenXml element. Called members only.
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using Syncfusion.Drawing;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO.OpenXmlBridge;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using V = DocumentFormat.OpenXml.Vml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using W14 = DocumentFormat.OpenXml.Office2010.Word;

namespace Syncfusion.DocIO.DLS
{
    public interface IEntity
    {
        Entity Owner { get; }
        EntityType EntityType { get; }
    }

    public abstract class Entity : IEntity
    {
        internal Entity(WordDocument document, OpenXmlElement element, EntityType entityType)
        {
            Document = document;
            Element = element;
            EntityType = entityType;
        }

        internal WordDocument Document { get; }
        internal OpenXmlElement Element { get; set; }

        public EntityType EntityType { get; }

        public virtual Entity Owner => OwnerOf(Document, Element);

        public Entity Clone() => CloneEntity();

        internal Entity CloneEntity()
        {
            var copy = Element.CloneNode(true);
            return Document.Wrap(copy);
        }

        internal static Entity OwnerOf(WordDocument document, OpenXmlElement element)
        {
            var parent = element.Parent;
            if (parent == null)
            {
                return null;
            }

            if (!TextEngine.IsBlock(element) && element is not W.TableRow && element is not W.TableCell)
            {
                var paragraph = element.Ancestors<W.Paragraph>().FirstOrDefault();
                return paragraph == null ? null : document.Wrap(paragraph);
            }

            switch (parent)
            {
                case W.Body when parent == document.Body:
                    return document.Sections.FirstOrDefault(s => s.Range().Contains(element))?.Body;
                case W.TableCell or W.TableRow or W.Table:
                    return document.Wrap(parent);
                case W.SdtContentBlock:
                    return document.Wrap(parent.Parent);
                case W.Header or W.Footer:
                    return document.WrapHeaderFooter(parent);
                case W.TextBoxContent:
                    var run = parent.Ancestors<W.Run>().FirstOrDefault();
                    return run == null ? null : (document.Wrap(run) as WTextBox)?.TextBoxBody;
                default:
                    return null;
            }
        }
    }

    public abstract class CollectionImpl : System.Collections.IEnumerable
    {
        public abstract int Count { get; }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => Enumerate();

        internal abstract System.Collections.IEnumerator Enumerate();
    }

    public interface IEntityCollectionBase : IEnumerable<Entity>
    {
        int Count { get; }
        Entity this[int index] { get; }
    }

    /// <summary>A live list of the entities an element holds.</summary>
    public abstract class EntityCollection : CollectionImpl, IEntityCollectionBase
    {
        private readonly WordDocument _document;

        internal EntityCollection(WordDocument document)
        {
            _document = document;
        }

        internal abstract List<OpenXmlElement> Items();

        internal abstract void InsertAt(int index, OpenXmlElement element);

        public override int Count => Items().Count;

        public Entity this[int index] => _document.Wrap(Items()[index]);

        public int Add(IEntity entity)
        {
            var count = Count;
            Insert(count, entity);
            return count;
        }

        public void Insert(int index, IEntity entity)
        {
            var element = Take((Entity)entity);
            InsertAt(index, element);
        }

        public void Remove(IEntity entity) => ((Entity)entity).Element.Remove();

        public void RemoveAt(int index) => Items()[index].Remove();

        public void Clear()
        {
            foreach (var item in Items())
            {
                item.Remove();
            }
        }

        public int IndexOf(IEntity entity) => Items().IndexOf(((Entity)entity).Element);

        private OpenXmlElement Take(Entity entity)
        {
            if (entity.Document != _document)
            {
                // An entity of another document comes over as a copy (its pictures, links and styles with it).
                entity.Element = Importer.Import(_document, entity.Document, entity.Element.Parent == null ? entity.Element : entity.Element.CloneNode(true));
                _document.Register(entity);
                return entity.Element;
            }

            entity.Element.Remove();
            return entity.Element;
        }

        // Typed, so an entity read in a foreach is an Entity (its EntityType, Owner …).
        public IEnumerator<Entity> GetEnumerator() => Items().Select(_document.Wrap).ToList().GetEnumerator();

        internal override System.Collections.IEnumerator Enumerate() => GetEnumerator();
    }

    public class BodyItemCollection : EntityCollection
    {
        private readonly WTextBody _body;

        internal BodyItemCollection(WTextBody body) : base(body.Document)
        {
            _body = body;
        }

        internal override List<OpenXmlElement> Items() => _body.Blocks().ToList();

        internal override void InsertAt(int index, OpenXmlElement element) => _body.InsertBlock(index, element);
    }

    public class ParagraphItemCollection : EntityCollection
    {
        private readonly OpenXmlElement _paragraph;

        internal ParagraphItemCollection(WordDocument document, OpenXmlElement paragraph) : base(document)
        {
            _paragraph = paragraph;
        }

        internal override List<OpenXmlElement> Items() => _paragraph.ChildElements.Where(e => e is not W.ParagraphProperties).ToList();

        internal override void InsertAt(int index, OpenXmlElement element)
        {
            var items = Items();
            if (index < items.Count)
            {
                items[index].InsertBeforeSelf(element);
            }
            else
            {
                _paragraph.AppendChild(element);
            }
        }
    }

    /// <summary>Rows as the child entities of a table.</summary>
    internal class RowEntityCollection : EntityCollection
    {
        private readonly W.Table _table;

        internal RowEntityCollection(WordDocument document, W.Table table) : base(document)
        {
            _table = table;
        }

        internal override List<OpenXmlElement> Items() => _table.Elements<W.TableRow>().Cast<OpenXmlElement>().ToList();

        internal override void InsertAt(int index, OpenXmlElement element) => TableLayout.InsertRow(_table, index, (W.TableRow)element);
    }

    public interface IWParagraphCollection : IEnumerable<WParagraph>
    {
        int Count { get; }
        WParagraph this[int index] { get; }
    }

    public interface IWTableCollection : IEnumerable<IWTable>
    {
        int Count { get; }
        IWTable this[int index] { get; }
    }

    internal class WParagraphCollection : IWParagraphCollection
    {
        private readonly WTextBody _body;

        internal WParagraphCollection(WTextBody body)
        {
            _body = body;
        }

        private List<WParagraph> List() => _body.Blocks().OfType<W.Paragraph>().Select(p => (WParagraph)_body.Document.Wrap(p)).ToList();

        public int Count => List().Count;

        public WParagraph this[int index] => List()[index];

        public IEnumerator<WParagraph> GetEnumerator() => List().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal class WTableCollection : IWTableCollection
    {
        private readonly WTextBody _body;

        internal WTableCollection(WTextBody body)
        {
            _body = body;
        }

        private List<IWTable> List() => _body.Blocks().OfType<W.Table>().Select(t => (IWTable)_body.Document.Wrap(t)).ToList();

        public int Count => List().Count;

        public IWTable this[int index] => List()[index];

        public IEnumerator<IWTable> GetEnumerator() => List().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A run of body items: paragraphs, tables and block content controls.</summary>
    public class WTextBody : Entity
    {
        internal WTextBody(WordDocument document, OpenXmlElement container, EntityType entityType = EntityType.TextBody)
            : base(document, container, entityType)
        {
        }

        internal virtual IEnumerable<OpenXmlElement> Blocks() => Element.ChildElements.Where(TextEngine.IsBlock);

        internal virtual void InsertBlock(int index, OpenXmlElement block)
        {
            var blocks = Blocks().ToList();
            if (index < blocks.Count)
            {
                blocks[index].InsertBeforeSelf(block);
            }
            else
            {
                Element.AppendChild(block);
            }
        }

        public BodyItemCollection ChildEntities => new(this);

        public IWParagraphCollection Paragraphs => new WParagraphCollection(this);

        public IWTableCollection Tables => new WTableCollection(this);

        public WParagraph LastParagraph => Blocks().OfType<W.Paragraph>().Select(p => (WParagraph)Document.Wrap(p)).LastOrDefault();

        public IWParagraph AddParagraph()
        {
            var paragraph = new W.Paragraph();
            InsertBlock(Blocks().Count(), paragraph);
            return (WParagraph)Document.Wrap(paragraph);
        }

        public IWTable AddTable()
        {
            var table = new W.Table(new W.TableProperties(new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto }));
            InsertBlock(Blocks().Count(), table);
            return (WTable)Document.Wrap(table);
        }

        /// <summary>Adds the HTML's paragraphs and tables at the end of this body.</summary>
        public void InsertXHTML(string html) => HtmlBridge.AppendBlocks(Document, this, html);
    }

    internal class DetachedBody : WTextBody
    {
        internal DetachedBody(WordDocument document, OpenXmlElement container) : base(document, container)
        {
        }

        public override Entity Owner => null;
    }

    public abstract class TextBodyItem : Entity
    {
        internal TextBodyItem(WordDocument document, OpenXmlElement element, EntityType entityType) : base(document, element, entityType)
        {
        }

        public WTextBody OwnerTextBody => Owner as WTextBody;

        /// <summary>Replaces each match in this item's paragraphs with the text.</summary>
        public int Replace(Regex pattern, string replace)
        {
            var paragraphs = Element is W.Paragraph p ? new List<W.Paragraph> { p } : Element.Descendants<W.Paragraph>().ToList();
            return paragraphs.Sum(paragraph => TextEngine.ReplaceText(paragraph, pattern, replace ?? string.Empty));
        }

        public int Replace(string given, string replace, bool caseSensitive, bool wholeWord) =>
            Replace(TextEngine.LiteralPattern(given, caseSensitive, wholeWord), replace);
    }

    public interface IWParagraph : IEntity
    {
        string Text { get; set; }
        WParagraphFormat ParagraphFormat { get; }
        ParagraphItemCollection ChildEntities { get; }
        ParagraphItemCollection Items { get; }
        WListFormat ListFormat { get; }
        WTextBody OwnerTextBody { get; }
        IWTextRange AppendText(string text);
        void AppendHTML(string html);
        void ApplyStyle(string styleName);
        void ApplyStyle(BuiltinStyle builtinStyle);
        IInlineContentControl AppendInlineContentControl(ContentControlType controlType);
        IWPicture AppendPicture(Stream imageStream);
        IWPicture AppendPicture(byte[] imageBytes);
        Break AppendBreak(BreakType breakType);
        IWField AppendHyperlink(string link, string text, HyperlinkType type);
        int Replace(Regex pattern, string replace);
    }

    public class WParagraph : TextBodyItem, IWParagraph
    {
        public WParagraph(IWordDocument document) : this((WordDocument)document, new W.Paragraph())
        {
            Document.Register(this);
        }

        internal WParagraph(WordDocument document, W.Paragraph paragraph) : base(document, paragraph, EntityType.Paragraph)
        {
        }

        internal W.Paragraph Paragraph => (W.Paragraph)Element;

        public string Text
        {
            get => TextEngine.ParagraphText(Paragraph);
            set
            {
                var format = Paragraph.Descendants<W.Run>().FirstOrDefault()?.RunProperties?.CloneNode(true);
                foreach (var item in Paragraph.ChildElements.Where(e => e is not W.ParagraphProperties).ToList())
                {
                    item.Remove();
                }

                var run = new W.Run();
                if (format != null)
                {
                    run.AppendChild(format);
                }

                TextEngine.SetRunText(run, value ?? string.Empty);
                Paragraph.AppendChild(run);
            }
        }

        public WParagraphFormat ParagraphFormat => new(Paragraph);

        public ParagraphItemCollection ChildEntities => new(Document, Paragraph);

        public ParagraphItemCollection Items => ChildEntities;

        public WListFormat ListFormat => new(Document, Paragraph);

        public IWTextRange AppendText(string text)
        {
            var run = new W.Run();
            TextEngine.SetRunText(run, text ?? string.Empty);
            Paragraph.AppendChild(run);
            // Text that is only a line break is still a text range.
            var range = new WTextRange(Document, run);
            Document.Register(range);
            return range;
        }

        /// <summary>
        /// Adds the HTML: the inline content of its first block to this paragraph, its other paragraphs
        /// and tables after it (see DocIO.Html.cs).
        /// </summary>
        public void AppendHTML(string html) => HtmlBridge.AppendToParagraph(Document, this, html);

        public void ApplyStyle(string styleName)
        {
            var styleId = Styles.ParagraphStyleId(Document, styleName);
            (Paragraph.ParagraphProperties ??= new W.ParagraphProperties()).ParagraphStyleId = new W.ParagraphStyleId { Val = styleId };
        }

        public void ApplyStyle(BuiltinStyle builtinStyle) => ApplyStyle(builtinStyle switch
        {
            BuiltinStyle.Heading1 => "heading 1",
            BuiltinStyle.Heading2 => "heading 2",
            BuiltinStyle.Heading3 => "heading 3",
            _ => "Normal"
        });

        public IInlineContentControl AppendInlineContentControl(ContentControlType controlType)
        {
            var content = new W.SdtContentRun();
            var properties = new W.SdtProperties();
            if (controlType == ContentControlType.CheckBox)
            {
                properties.AppendChild(new W14.SdtContentCheckBox(
                    new W14.Checked { Val = W14.OnOffValues.Zero },
                    new W14.CheckedState { Font = "MS Gothic", Val = "2612" },
                    new W14.UncheckedState { Font = "MS Gothic", Val = "2610" }));
                content.AppendChild(new W.Run(new W.RunProperties(new W.RunFonts { Ascii = "MS Gothic", HighAnsi = "MS Gothic", EastAsia = "MS Gothic" }),
                    new W.Text(ContentControlProperties.Unchecked)));
            }
            else
            {
                properties.AppendChild(new W.SdtContentText());
                content.AppendChild(new W.Run(new W.Text()));
            }

            var sdt = new W.SdtRun(properties, content);
            Paragraph.AppendChild(sdt);
            return (InlineContentControl)Document.Wrap(sdt);
        }

        public IWPicture AppendPicture(Stream imageStream)
        {
            using var copy = new MemoryStream();
            imageStream.CopyTo(copy);
            return AppendPicture(copy.ToArray());
        }

        public IWPicture AppendPicture(byte[] imageBytes)
        {
            var run = Pictures.Create(Document, imageBytes);
            Paragraph.AppendChild(run);
            return (WPicture)Document.Wrap(run);
        }

        public Break AppendBreak(BreakType breakType)
        {
            var run = new W.Run(new W.Break { Type = breakType == BreakType.PageBreak ? W.BreakValues.Page : null });
            Paragraph.AppendChild(run);
            return (Break)Document.Wrap(run);
        }

        public IWField AppendHyperlink(string link, string text, HyperlinkType type)
        {
            var relationship = Document.MainPart.AddHyperlinkRelationship(new Uri(link, UriKind.RelativeOrAbsolute), true);
            var run = new W.Run(new W.RunProperties(new W.Color { Val = "0563C1" }, new W.Underline { Val = W.UnderlineValues.Single }));
            TextEngine.SetRunText(run, text ?? link);
            var hyperlink = new W.Hyperlink(run) { Id = relationship.Id, History = true };
            Paragraph.AppendChild(hyperlink);
            return (WField)Document.Wrap(hyperlink);
        }

        public new WParagraph Clone() => (WParagraph)CloneEntity();
    }

    public class WParagraphFormat
    {
        private readonly W.Paragraph _paragraph;

        internal WParagraphFormat(W.Paragraph paragraph)
        {
            _paragraph = paragraph;
        }

        private W.ParagraphProperties Properties => _paragraph.ParagraphProperties ??= new W.ParagraphProperties();

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                var value = _paragraph.ParagraphProperties?.Justification?.Val?.Value;
                return value == W.JustificationValues.Center ? HorizontalAlignment.Center
                    : value == W.JustificationValues.Right || value == W.JustificationValues.End ? HorizontalAlignment.Right
                    : value == W.JustificationValues.Both ? HorizontalAlignment.Justify : HorizontalAlignment.Left;
            }
            set => Properties.Justification = new W.Justification
            {
                Val = value switch
                {
                    HorizontalAlignment.Center => W.JustificationValues.Center,
                    HorizontalAlignment.Right => W.JustificationValues.Right,
                    HorizontalAlignment.Justify => W.JustificationValues.Both,
                    _ => W.JustificationValues.Left
                }
            };
        }

        /// <summary>The space before the paragraph, in points.</summary>
        public float BeforeSpacing
        {
            get => float.TryParse(_paragraph.ParagraphProperties?.SpacingBetweenLines?.Before?.Value, out var twips) ? twips / 20f : 0f;
            set => (Properties.SpacingBetweenLines ??= new W.SpacingBetweenLines()).Before = ((int)Math.Round(value * 20)).ToString();
        }

        /// <summary>The space after the paragraph, in points.</summary>
        public float AfterSpacing
        {
            get => float.TryParse(_paragraph.ParagraphProperties?.SpacingBetweenLines?.After?.Value, out var twips) ? twips / 20f : 0f;
            set => (Properties.SpacingBetweenLines ??= new W.SpacingBetweenLines()).After = ((int)Math.Round(value * 20)).ToString();
        }
    }

    public class WListFormat
    {
        private readonly WordDocument _document;
        private readonly W.Paragraph _paragraph;

        internal WListFormat(WordDocument document, W.Paragraph paragraph)
        {
            _document = document;
            _paragraph = paragraph;
        }

        public ListType ListType
        {
            get
            {
                var numbering = _paragraph.ParagraphProperties?.NumberingProperties;
                var numId = numbering?.NumberingId?.Val?.Value;
                if (numId == null || numId == 0)
                {
                    return ListType.NoList;
                }

                var level = numbering.NumberingLevelReference?.Val?.Value ?? 0;
                var definitions = _document.MainPart.NumberingDefinitionsPart?.Numbering;
                var instance = definitions?.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID?.Value == numId);
                var abstractId = instance?.AbstractNumId?.Val?.Value;
                var format = definitions?.Elements<W.AbstractNum>().FirstOrDefault(a => a.AbstractNumberId?.Value == abstractId)?
                    .Elements<W.Level>().FirstOrDefault(l => l.LevelIndex?.Value == level)?.NumberingFormat?.Val?.Value;
                return format == null || format == W.NumberFormatValues.Bullet ? ListType.Bulleted : ListType.Numbered;
            }
        }
    }

    /// <summary>An item of a paragraph (a run, field, content control, bookmark ...).</summary>
    public class ParagraphItem : Entity
    {
        internal ParagraphItem(WordDocument document, OpenXmlElement element, EntityType entityType) : base(document, element, entityType)
        {
        }

        public WParagraph OwnerParagraph => Element.Ancestors<W.Paragraph>().Select(p => (WParagraph)Document.Wrap(p)).FirstOrDefault();

        internal static ParagraphItem ForRun(WordDocument document, W.Run run)
        {
            if (run.GetFirstChild<W.Drawing>() is { } drawing)
            {
                return drawing.Descendants<W.TextBoxContent>().Any() ? new WTextBox(document, run) : new WPicture(document, run);
            }

            if (run.GetFirstChild<W.Picture>() is { } picture)
            {
                return picture.Descendants<W.TextBoxContent>().Any() ? new WTextBox(document, run) : new Shape(document, run);
            }

            if (run.GetFirstChild<W.FieldChar>() is { } fieldChar)
            {
                return fieldChar.FieldCharType?.Value == W.FieldCharValues.Begin
                    ? new WField(document, run)
                    : new ParagraphItem(document, run, EntityType.FieldMark);
            }

            if (run.GetFirstChild<W.FieldCode>() != null)
            {
                return new ParagraphItem(document, run, EntityType.FieldMark);
            }

            if (run.ChildElements.Any(e => e is W.Break) && run.ChildElements.All(e => e is W.Break or W.RunProperties))
            {
                return new Break(document, run);
            }

            return new WTextRange(document, run);
        }
    }

    public interface IWTextRange : IEntity
    {
        string Text { get; set; }
        WCharacterFormat CharacterFormat { get; }
        WParagraph OwnerParagraph { get; }
    }

    public class WTextRange : ParagraphItem, IWTextRange
    {
        public WTextRange(IWordDocument document) : this((WordDocument)document, new W.Run())
        {
            Document.Register(this);
        }

        internal WTextRange(WordDocument document, W.Run run) : base(document, run, EntityType.TextRange)
        {
        }

        public string Text
        {
            get => TextEngine.RunText((W.Run)Element);
            set => TextEngine.SetRunText((W.Run)Element, value ?? string.Empty);
        }

        public WCharacterFormat CharacterFormat => new((W.Run)Element);
    }

    public class Break : ParagraphItem
    {
        internal Break(WordDocument document, W.Run run) : base(document, run, EntityType.Break)
        {
        }
    }

    public class WCharacterFormat
    {
        private readonly W.Run _run;

        internal WCharacterFormat(W.Run run)
        {
            _run = run;
        }

        private W.RunProperties Properties => _run.RunProperties ??= new W.RunProperties();

        /// <summary>The font size in points.</summary>
        public float FontSize
        {
            get => float.TryParse(_run.RunProperties?.FontSize?.Val?.Value, out var halfPoints) ? halfPoints / 2f : 11f;
            set
            {
                var halfPoints = ((int)Math.Round(value * 2)).ToString();
                Properties.FontSize = new W.FontSize { Val = halfPoints };
                Properties.FontSizeComplexScript = new W.FontSizeComplexScript { Val = halfPoints };
            }
        }

        public string FontName
        {
            get => _run.RunProperties?.RunFonts?.Ascii?.Value;
            set => Properties.RunFonts = new W.RunFonts { Ascii = value, HighAnsi = value, ComplexScript = value, EastAsia = value };
        }

        public bool Bold
        {
            get => _run.RunProperties?.Bold is { } b && (b.Val == null || b.Val.Value);
            set
            {
                Properties.Bold = value ? new W.Bold() : null;
                Properties.BoldComplexScript = value ? new W.BoldComplexScript() : null;
            }
        }

        public bool Italic
        {
            get => _run.RunProperties?.Italic is { } i && (i.Val == null || i.Val.Value);
            set
            {
                Properties.Italic = value ? new W.Italic() : null;
                Properties.ItalicComplexScript = value ? new W.ItalicComplexScript() : null;
            }
        }

        public Color TextColor
        {
            get => Colors.Parse(_run.RunProperties?.Color?.Val?.Value);
            set => Properties.Color = new W.Color { Val = Colors.Hex(value) };
        }

        /// <summary>A highlight: Word's named highlight colours, any other colour as shading.</summary>
        public Color HighlightColor
        {
            get => _run.RunProperties?.Highlight?.Val?.Value is { } h ? Colors.FromHighlight(h) : Colors.Parse(_run.RunProperties?.Shading?.Fill?.Value);
            set
            {
                var highlight = Colors.ToHighlight(value);
                if (highlight != null)
                {
                    Properties.Highlight = new W.Highlight { Val = highlight.Value };
                }
                else
                {
                    Properties.Shading = new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = Colors.Hex(value) };
                }
            }
        }
    }

    public interface IWPicture : IEntity
    {
        float Width { get; set; }
        float Height { get; set; }
        TextWrappingStyle TextWrappingStyle { get; set; }
        string Title { get; set; }
    }

    /// <summary>An inline picture (a run holding a drawing); sizes in points.</summary>
    public class WPicture : ParagraphItem, IWPicture
    {
        internal WPicture(WordDocument document, W.Run run) : base(document, run, EntityType.Picture)
        {
        }

        private DW.Extent Extent => Element.Descendants<DW.Extent>().FirstOrDefault();

        public float Width
        {
            get => (Extent?.Cx?.Value ?? 0) / 12700f;
            set => Pictures.Resize(Element, (long)(value * 12700), Extent?.Cy?.Value ?? 0);
        }

        public float Height
        {
            get => (Extent?.Cy?.Value ?? 0) / 12700f;
            set => Pictures.Resize(Element, Extent?.Cx?.Value ?? 0, (long)(value * 12700));
        }

        /// <summary>Only inline pictures are made here.</summary>
        public TextWrappingStyle TextWrappingStyle { get; set; } = TextWrappingStyle.Inline;

        public string Title
        {
            get => Element.Descendants<DW.DocProperties>().FirstOrDefault()?.Title?.Value;
            set
            {
                var properties = Element.Descendants<DW.DocProperties>().FirstOrDefault();
                if (properties != null)
                {
                    properties.Title = value;
                }
            }
        }
    }

    /// <summary>A text box (a drawing holding text) and the body inside it.</summary>
    public class WTextBox : ParagraphItem
    {
        internal WTextBox(WordDocument document, W.Run run) : base(document, run, EntityType.TextBox)
        {
            var content = run.Descendants<W.TextBoxContent>().First();
            TextBoxBody = new TextBoxBodyImpl(document, content, this);
        }

        public WTextBody TextBoxBody { get; }

        public WTextBoxFormat TextBoxFormat => new(Element);

        private class TextBoxBodyImpl : WTextBody
        {
            private readonly WTextBox _owner;

            internal TextBoxBodyImpl(WordDocument document, OpenXmlElement content, WTextBox owner) : base(document, content)
            {
                _owner = owner;
            }

            public override Entity Owner => _owner;
        }
    }

    public class WTextBoxFormat
    {
        private readonly OpenXmlElement _run;

        internal WTextBoxFormat(OpenXmlElement run)
        {
            _run = run;
        }

        public float Width => (_run.Descendants<DW.Extent>().FirstOrDefault()?.Cx?.Value ?? 0) / 12700f;

        public float Height => (_run.Descendants<DW.Extent>().FirstOrDefault()?.Cy?.Value ?? 0) / 12700f;
    }

    /// <summary>A VML shape.</summary>
    public class Shape : ParagraphItem
    {
        internal Shape(WordDocument document, W.Run run) : base(document, run, EntityType.Shape)
        {
        }

        public string AlternativeText => Element.Descendants<V.Shape>().FirstOrDefault()?.Alternate?.Value;

        /// <summary>The width from the shape's style, in points.</summary>
        public float Width
        {
            get
            {
                var style = Element.Descendants<V.Shape>().FirstOrDefault()?.Style?.Value ?? string.Empty;
                var match = Regex.Match(style, @"width:\s*([0-9.]+)pt");
                return match.Success && float.TryParse(match.Groups[1].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var width) ? width : 0f;
            }
        }
    }

    public interface IWField : IEntity
    {
        FieldType FieldType { get; }
    }

    /// <summary>A field: a simple field, a hyperlink, or the run that begins a complex field.</summary>
    public class WField : ParagraphItem, IWField
    {
        internal WField(WordDocument document, OpenXmlElement element) : base(document, element, EntityType.Field)
        {
        }

        internal string FieldCode => Element switch
        {
            W.SimpleField simple => simple.Instruction?.Value ?? string.Empty,
            W.Hyperlink => "HYPERLINK",
            _ => TextEngine.ComplexFieldCode((W.Run)Element)
        };

        public FieldType FieldType
        {
            get
            {
                var code = FieldCode.TrimStart();
                return code.StartsWith("TOC", StringComparison.OrdinalIgnoreCase) ? FieldType.FieldTOC
                    : code.StartsWith("HYPERLINK", StringComparison.OrdinalIgnoreCase) ? FieldType.FieldHyperlink
                    : code.StartsWith("MERGEFIELD", StringComparison.OrdinalIgnoreCase) ? FieldType.FieldMergeField
                    : FieldType.FieldUnknown;
            }
        }
    }

    public interface IInlineContentControl : IEntity
    {
        ContentControlProperties ContentControlProperties { get; }
    }

    public class InlineContentControl : ParagraphItem, IInlineContentControl
    {
        internal InlineContentControl(WordDocument document, W.SdtRun sdt) : base(document, sdt, EntityType.InlineContentControl)
        {
        }

        public ContentControlProperties ContentControlProperties => new(Element);

        public ParagraphItemCollection ParagraphItems =>
            new(Document, Element.GetFirstChild<W.SdtContentRun>() ?? Element.AppendChild(new W.SdtContentRun()));
    }

    public class BlockContentControl : TextBodyItem
    {
        internal BlockContentControl(WordDocument document, W.SdtBlock sdt) : base(document, sdt, EntityType.BlockContentControl)
        {
        }

        public ContentControlProperties ContentControlProperties => new(Element);

        public BodyItemCollection ChildEntities =>
            new(new DetachedBody(Document, Element.GetFirstChild<W.SdtContentBlock>() ?? Element.AppendChild(new W.SdtContentBlock())));
    }

    /// <summary>A content control's properties (its title, tag, and check box state).</summary>
    public class ContentControlProperties
    {
        internal const string Checked = "\u2612";
        internal const string Unchecked = "\u2610";
        private readonly OpenXmlElement _sdt;

        internal ContentControlProperties(OpenXmlElement sdt)
        {
            _sdt = sdt;
        }

        private W.SdtProperties Properties => _sdt.GetFirstChild<W.SdtProperties>() ?? _sdt.PrependChild(new W.SdtProperties());

        public ContentControlType Type => Properties.GetFirstChild<W14.SdtContentCheckBox>() != null ? ContentControlType.CheckBox
            : Properties.GetFirstChild<W.SdtContentText>() != null ? ContentControlType.Text : ContentControlType.RichText;

        public string Title
        {
            get => Properties.GetFirstChild<W.SdtAlias>()?.Val?.Value;
            set
            {
                Properties.RemoveAllChildren<W.SdtAlias>();
                Properties.PrependChild(new W.SdtAlias { Val = value });
            }
        }

        public string Tag
        {
            get => Properties.GetFirstChild<W.Tag>()?.Val?.Value;
            set
            {
                Properties.RemoveAllChildren<W.Tag>();
                var tag = new W.Tag { Val = value };
                if (Properties.GetFirstChild<W.SdtAlias>() is { } alias)
                {
                    alias.InsertAfterSelf(tag);
                }
                else
                {
                    Properties.PrependChild(tag);
                }
            }
        }

        public bool IsChecked
        {
            get => Properties.GetFirstChild<W14.SdtContentCheckBox>()?.GetFirstChild<W14.Checked>()?.Val?.Value == W14.OnOffValues.One
                   || Properties.GetFirstChild<W14.SdtContentCheckBox>()?.GetFirstChild<W14.Checked>()?.Val?.Value == W14.OnOffValues.True;
            set
            {
                var checkBox = Properties.GetFirstChild<W14.SdtContentCheckBox>();
                if (checkBox == null)
                {
                    return;
                }

                var state = checkBox.GetFirstChild<W14.Checked>() ?? checkBox.PrependChild(new W14.Checked());
                state.Val = value ? W14.OnOffValues.One : W14.OnOffValues.Zero;
                var text = _sdt.Descendants<W.Text>().FirstOrDefault();
                if (text != null)
                {
                    text.Text = value ? Checked : Unchecked;
                }
            }
        }
    }
}

namespace Syncfusion.DocIO.OpenXmlBridge
{
    internal static class Colors
    {
        private static readonly (W.HighlightColorValues Value, Color Color)[] Highlights =
        {
            (W.HighlightColorValues.Yellow, Color.FromArgb(255, 255, 0)),
            (W.HighlightColorValues.Black, Color.FromArgb(0, 0, 0)),
            (W.HighlightColorValues.White, Color.FromArgb(255, 255, 255)),
            (W.HighlightColorValues.LightGray, Color.FromArgb(192, 192, 192))
        };

        internal static string Hex(Color color) => color.A == 0 ? "auto" : $"{color.R:X2}{color.G:X2}{color.B:X2}";

        internal static Color Parse(string hex) =>
            hex is { Length: 6 } && int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out var rgb)
                ? Color.FromArgb((rgb >> 16) & 255, (rgb >> 8) & 255, rgb & 255)
                : Color.Transparent;

        internal static W.HighlightColorValues? ToHighlight(Color color) =>
            Highlights.Where(h => h.Color.R == color.R && h.Color.G == color.G && h.Color.B == color.B && color.A != 0)
                .Select(h => (W.HighlightColorValues?)h.Value).FirstOrDefault();

        internal static Color FromHighlight(W.HighlightColorValues value) =>
            Highlights.Where(h => h.Value == value).Select(h => h.Color).DefaultIfEmpty(Color.Transparent).First();
    }
}
