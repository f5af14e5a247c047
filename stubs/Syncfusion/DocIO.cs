// Stand-in for Syncfusion DocIO (Syncfusion.DocIO, .DocIO.DLS, .DocIORenderer, .OfficeChart; paid licence,
// not served): the Word object model the web API's document jobs call (documents, sections, paragraphs,
// text ranges, tables, pictures, content controls, find/replace, import, mail merge, table of contents),
// written from those callers and handing the real work on to DocumentFormat.OpenXml: each entity wraps
// the Open XML element it stands for. HTML in and out goes through HtmlAgilityPack (DocIO.Html.cs).
// This file: the enumerations, and the Word-to-PDF renderer FileStorageService calls (the paragraphs'
// text as a plain PDF, see Syncfusion.Pdf.PdfDocument; the settings have no effect on that output).
// Called members only.
using Syncfusion.DocIO.DLS;
using Syncfusion.OfficeChart;
using Syncfusion.Pdf;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Automatic,
        Docx,
        Word2019,
        Html
    }
}

namespace Syncfusion.OfficeChart
{
    public enum ExportImageFormat
    {
        Jpeg,
        Png
    }
}

namespace Syncfusion.DocIO.DLS
{
    public enum EntityType
    {
        Undefined,
        Section,
        TextBody,
        HeaderFooter,
        Paragraph,
        Table,
        TableRow,
        TableCell,
        BlockContentControl,
        TextRange,
        Picture,
        Field,
        FieldMark,
        InlineContentControl,
        Break,
        TextBox,
        Shape
    }

    public enum XHTMLValidationType
    {
        None,
        Transitional,
        Strict
    }

    public enum BuiltinStyle
    {
        Normal,
        Heading1,
        Heading2,
        Heading3
    }

    public enum BuiltinTableStyle
    {
        TableGrid
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }

    public enum VerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }

    public enum CellMerge
    {
        None,
        Start,
        Continue
    }

    public enum ContentControlType
    {
        RichText,
        Text,
        CheckBox
    }

    public enum TextWrappingStyle
    {
        Inline
    }

    public enum BorderStyle
    {
        None,
        Single,
        Cleared
    }

    public enum BreakType
    {
        LineBreak,
        PageBreak
    }

    public enum ImportOptions
    {
        UseDestinationStyles,
        KeepSourceFormatting,
        KeepTextOnly
    }

    public enum HyperlinkType
    {
        WebLink
    }

    public enum FieldType
    {
        FieldUnknown,
        FieldTOC,
        FieldHyperlink,
        FieldMergeField
    }

    public enum ListType
    {
        NoList,
        Bulleted,
        Numbered
    }
}

// Namespaces some callers import without using a type from them.
namespace Syncfusion.DocIO.ReportEngine
{
}

namespace Syncfusion.Compression.Zip
{
}

namespace Syncfusion.Presentation
{
}

namespace Syncfusion.DocIORenderer
{
    public class DocIORenderer : IDisposable
    {
        public DocIORendererSettings Settings { get; } = new();

        public PdfDocument ConvertToPDF(WordDocument document) => new(document.ParagraphTexts());

        public void Dispose()
        {
        }
    }

    public class DocIORendererSettings
    {
        public ChartRenderingOptions ChartRenderingOptions { get; } = new();
        public bool OptimizeIdenticalImages { get; set; }
    }

    public class ChartRenderingOptions
    {
        public ExportImageFormat ImageFormat { get; set; }
    }
}
