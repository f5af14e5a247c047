// Stand-in for Syncfusion XlsIO's cell styles (see XlsIO.cs): a ClosedXML style, that of a range (what is set
// goes to all its cells) or a named one of the workbook's (copied to a range it is assigned to), with the
// alignments, font, fill colour, borders, wrapping and number format the exports set. A colour with no alpha
// clears the fill. Called members only.
using ClosedXML.Excel;
using Syncfusion.Drawing;

namespace Syncfusion.XlsIO
{
    public enum ExcelHAlign
    {
        HAlignLeft,
        HAlignCenter
    }

    public enum ExcelVAlign
    {
        VAlignTop,
        VAlignCenter
    }

    public enum ExcelBordersIndex
    {
        EdgeTop,
        EdgeRight,
        EdgeBottom,
        EdgeLeft
    }

    public interface IStyles
    {
        IStyle Add(string name);
    }

    public interface IStyle
    {
        ExcelHAlign HorizontalAlignment { get; set; }
        ExcelVAlign VerticalAlignment { get; set; }
        IFont Font { get; }
        IBorders Borders { get; }
        Color Color { get; set; }
        bool WrapText { get; set; }
        string NumberFormat { get; set; }
    }

    public interface IFont
    {
        bool Bold { get; set; }
        bool Italic { get; set; }
        double Size { get; set; }
    }

    public interface IBorders
    {
        IBorder this[ExcelBordersIndex index] { get; }
    }

    public interface IBorder
    {
        ExcelLineStyle LineStyle { get; set; }
    }

    internal class Style(IXLStyle style) : IStyle, IFont, IBorders
    {
        internal IXLStyle Xl => style;

        internal static XLBorderStyleValues LineStyle(ExcelLineStyle lineStyle) =>
            lineStyle == ExcelLineStyle.Medium ? XLBorderStyleValues.Medium : XLBorderStyleValues.Thin;

        public ExcelHAlign HorizontalAlignment
        {
            get => style.Alignment.Horizontal == XLAlignmentHorizontalValues.Center ? ExcelHAlign.HAlignCenter : ExcelHAlign.HAlignLeft;
            set => style.Alignment.Horizontal = value == ExcelHAlign.HAlignCenter ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.Left;
        }

        public ExcelVAlign VerticalAlignment
        {
            get => style.Alignment.Vertical == XLAlignmentVerticalValues.Top ? ExcelVAlign.VAlignTop : ExcelVAlign.VAlignCenter;
            set => style.Alignment.Vertical = value == ExcelVAlign.VAlignTop ? XLAlignmentVerticalValues.Top : XLAlignmentVerticalValues.Center;
        }

        public IFont Font => this;

        public IBorders Borders => this;

        public Color Color
        {
            get
            {
                var color = style.Fill.PatternType == XLFillPatternValues.None || style.Fill.BackgroundColor.ColorType != XLColorType.Color
                    ? System.Drawing.Color.Transparent
                    : style.Fill.BackgroundColor.Color;
                return Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            set
            {
                if (value.A == 0)
                {
                    style.Fill.PatternType = XLFillPatternValues.None;
                }
                else
                {
                    style.Fill.BackgroundColor = XLColor.FromArgb(value.A, value.R, value.G, value.B);
                }
            }
        }

        public bool WrapText
        {
            get => style.Alignment.WrapText;
            set => style.Alignment.WrapText = value;
        }

        public string NumberFormat
        {
            get => style.NumberFormat.Format;
            set => style.NumberFormat.Format = value;
        }

        bool IFont.Bold
        {
            get => style.Font.Bold;
            set => style.Font.Bold = value;
        }

        bool IFont.Italic
        {
            get => style.Font.Italic;
            set => style.Font.Italic = value;
        }

        double IFont.Size
        {
            get => style.Font.FontSize;
            set => style.Font.FontSize = value;
        }

        public IBorder this[ExcelBordersIndex index] => new Border(style.Border, index);
    }

    internal class Border(IXLBorder border, ExcelBordersIndex index) : IBorder
    {
        public ExcelLineStyle LineStyle
        {
            get => Edge == XLBorderStyleValues.Medium ? ExcelLineStyle.Medium : ExcelLineStyle.Thin;
            set => Edge = Style.LineStyle(value);
        }

        private XLBorderStyleValues Edge
        {
            get => index switch
            {
                ExcelBordersIndex.EdgeTop => border.TopBorder,
                ExcelBordersIndex.EdgeRight => border.RightBorder,
                ExcelBordersIndex.EdgeBottom => border.BottomBorder,
                _ => border.LeftBorder
            };
            set
            {
                switch (index)
                {
                    case ExcelBordersIndex.EdgeTop:
                        border.TopBorder = value;
                        break;
                    case ExcelBordersIndex.EdgeRight:
                        border.RightBorder = value;
                        break;
                    case ExcelBordersIndex.EdgeBottom:
                        border.BottomBorder = value;
                        break;
                    default:
                        border.LeftBorder = value;
                        break;
                }
            }
        }
    }
}
