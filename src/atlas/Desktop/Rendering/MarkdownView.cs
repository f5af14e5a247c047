/*
 * Turns markdown text into a WinUI element tree. Setting Text schedules Render, which parses the
 * text with MarkdownParse and sends each block through AddBlock into a StackPanel root. AddBlock
 * hands each block type to a builder, and inline content goes through AddInlines and Convert,
 * which produce Runs, Spans, Hyperlinks, code chips or formula images. Render remembers the text,
 * theme, rasterization scale, font size and wrap setting it last drew, and skips redrawing when
 * none of them changed. After the first draw, an 80 ms timer merges rapid text changes into one
 * redraw. Page and file links raise the static PageRequested and FileRequested events, while http,
 * https and mailto links navigate through NavigateUri.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Markdig;
using Markdig.Extensions.Mathematics;
using Markdig.Extensions.Tables;
using Markdig.Extensions.TaskLists;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Block = Markdig.Syntax.Block;
using Inline = Microsoft.UI.Xaml.Documents.Inline;

namespace Atlas.Desktop.Rendering;

/// <summary>
/// Markdig AST → WinUI 控件树。
/// 文本选择只在单个 RichTextBlock 内有效，所以每个文本块
/// 各渲染一个而不是整条消息一个。
/// 流式输出时文本变化很频繁，先由定时器合并，再一次性重绘。
/// </summary>
public sealed class MarkdownView : ContentControl
{
    /// <summary>
    /// The default is an empty string. Every change calls Schedule on the owning instance; the
    /// callback ignores the old and new values because Render reads Text again.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(MarkdownView),
            new PropertyMetadata("", (d, _) => ((MarkdownView)d).Schedule()));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Raised with the page number when a page-reference inline is clicked. The event is static, so
    /// a handler hears clicks from every instance and tells them apart by the first argument.
    /// </summary>
    public static event Action<MarkdownView, int>? PageRequested;

    /// <summary>正文里 `path/file.ext` 或 `file.ext:42` 形式的引用被点按时触发，由右侧预览打开。</summary>
    public static event Action<MarkdownView, string, int?>? FileRequested;

    /// <summary>正文字号；null 表示跟随 Prefs。设过就不再响应全局缩放——缩放是聊天区的，代码块和预览面板不该一起变。</summary>
    public double BaseSize
    {
        // The setter stores a fixed size but does not redraw by itself; the new size shows at the
        // next Render, because BaseSize is part of Render's comparison.
        get => _baseSize ?? Prefs.Current.ChatSize;
        set => _baseSize = value;
    }

    /// <summary>
    /// Null means the size follows Prefs.Current.ChatSize and global zoom.
    /// </summary>
    double? _baseSize;

    /// <summary>跟随全局时用 Prefs 的代码字号；设过 BaseSize 则固定为 13。</summary>
    double CodeSize => _baseSize == null ? Prefs.Current.CodeSize : 13;

    /// <summary>
    /// The root is the control's only Content; Render clears it and refills it on each redraw.
    /// </summary>
    readonly StackPanel _root = new() { Spacing = 10 };
    /// <summary>
    /// Schedule starts the timer and Tick stops it before rendering, so each burst of changes gets
    /// one Render.
    /// </summary>
    readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromMilliseconds(80) };
    /// <summary>
    /// Starts as "\0" rather than empty, so the first Render never matches an empty Text and skips
    /// drawing.
    /// </summary>
    string _shown = "\0";
    /// <summary>
    /// Together with _shown, these fields record what the current tree was built from; Render
    /// compares against them.
    /// </summary>
    ElementTheme _shownTheme;
    double _shownScale, _shownSize; bool _shownWrap;

    public MarkdownView()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        // 它在 ListViewItem 里，没定死这里会按内容收缩到和文字等宽。
        HorizontalAlignment = HorizontalAlignment.Stretch;
        IsTabStop = false;
        Content = _root;
        _timer.Tick += (_, _) => { _timer.Stop(); Render(); };
        // 换主题时重画。
        ActualThemeChanged += (_, _) => Render();
        // 监听挂在 Loaded/Unloaded 上而不是构造里：只有真正挂到可视树上
        // 的实例才需要重画，虚拟化回收掉的项没必要留着静态引用。
        Loaded += (_, _) => { Prefs.Current.PropertyChanged -= PrefsChanged; Prefs.Current.PropertyChanged += PrefsChanged; Render(); };
        // The Loaded handler removes PrefsChanged before adding it, so a second Loaded without an
        // Unloaded still leaves exactly one subscription.
        Unloaded += (_, _) => Prefs.Current.PropertyChanged -= PrefsChanged;
    }

    /// <summary>
    /// Any other property name is ignored here. Even for these two names, Render still skips the
    /// redraw when its recorded values already match.
    /// </summary>
    void PrefsChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // 字号或代码换行设置变了，渲染结果不同，必须重画。
        if (e.PropertyName is nameof(Prefs.ChatSize) or nameof(Prefs.WrapCode)) Render();
    }

    /// <summary>
    /// Called from the Text property callback.
    /// </summary>
    void Schedule()
    {
        // 还没画过就立即画，之后的变化交给定时器合并。
        if (_root.Children.Count == 0) { Render(); return; }
        // A running timer is left alone rather than restarted, so the redraw comes 80 ms after the
        // first change of a burst. During steady streaming, this gives about one redraw per 80 ms
        // instead of waiting for the output to stop.
        if (!_timer.IsEnabled) _timer.Start();
    }

    void Render()
    {
        // Text can be null after SetValue(null), so it is treated as empty.
        var text = Text ?? "";
        if (text == _shown && ActualTheme == _shownTheme
            && RenderScale == _shownScale && BaseSize == _shownSize && Prefs.Current.WrapCode == _shownWrap) return;
        // 记录渲染结果而非输入：输入不变、主题或缩放变了照样要重画。
        _shownScale = RenderScale; _shownSize = BaseSize; _shownWrap = Prefs.Current.WrapCode;
        _shown = text; _shownTheme = ActualTheme;
        // The whole tree is rebuilt each time, and the previous elements are discarded.
        _root.Children.Clear();
        // Empty text leaves the root with no children, so the next Schedule draws at once instead
        // of waiting for the timer.
        if (text.Length == 0) return;
        try
        {
            // Top-level blocks start at depth 0; only list nesting raises the depth.
            foreach (var block in MarkdownParse.Parse(text))
                AddBlock(_root.Children, block, 0);
        }
        catch (Exception ex)
        {
            // 解析失败不能让整条消息空着：退回到原文纯文本。
            Log.Write($"Markdown failed: {ex}");
            // Blocks added before the exception are removed, so only the plain-text fallback
            // remains.
            _root.Children.Clear();
            _root.Children.Add(Plain(text));
        }
    }

    /// <summary>
    /// Falls back to 1 before the control has a XamlRoot. Formula bitmaps are rendered at this
    /// scale, which is why it is part of Render's comparison.
    /// </summary>
    double RenderScale => XamlRoot?.RasterizationScale ?? 1;

    /// <summary>
    /// Looks up a theme brush by key, relative to this element so the current theme applies.
    /// </summary>
    Brush B(string key) => Theme.Brush(this, key);

    /// <summary>
    /// Puts the raw text in a single Run. It is used for HTML blocks, unrecognised leaf blocks and
    /// the parse-failure fallback.
    /// </summary>
    RichTextBlock Plain(string text)
    {
        var r = NewRich();
        var p = new Paragraph(); p.Inlines.Add(new Run { Text = text });
        r.Blocks.Add(p);
        return r;
    }

    /// <summary>
    /// Line height is 1.65 times the font size, rounded; for example, size 14 gives round(23.1) =
    /// 23.
    /// </summary>
    RichTextBlock NewRich(double? size = null)
    {
        var r = new RichTextBlock
        {
            IsTextSelectionEnabled = true,
            TextWrapping = TextWrapping.Wrap,
            FontSize = size ?? BaseSize,
            // 显式定固定行高，行距不随字体度量变化。
            LineHeight = Math.Round((size ?? BaseSize) * 1.65),
            Foreground = B("AtlasText"),
        };
        return r;
    }

    // ---------------- 块级 ----------------

    void AddBlock(UIElementCollection into, Block block, int depth)
    {
        // More derived Markdig types must come before their bases: FencedCodeBlock before
        // CodeBlock, and Table, ListBlock and QuoteBlock before ContainerBlock. Any block that
        // matches no case adds nothing.
        switch (block)
        {
            case HeadingBlock heading:
                into.Add(Heading(heading)); break;
            case MathBlock math:                          // $$ … $$
                into.Add(DisplayMath(Lines(math))); break;
            case FencedCodeBlock code:
                {
                    // The info string is lowercased, so "```LaTeX" becomes "latex" and renders as
                    // display math. "```latex file=x.tex" has "file" in its Arguments, so it stays
                    // a code block labelled "latex".
                    var info = (code.Info ?? "").Trim().ToLowerInvariant();
                    if (info is "math" or "katex" or "tex" or "latex" &&
                        !(code.Arguments ?? "").Contains("file"))   // 带 file 参数的不当公式渲染
                        into.Add(DisplayMath(Lines(code)));
                    else into.Add(CodeBlock(Lines(code), info));
                    break;
                }
            // Indented code blocks have no info string, so their header label shows "text".
            case CodeBlock code:
                into.Add(CodeBlock(Lines(code), "")); break;
            case ParagraphBlock paragraph:
                into.Add(Paragraph(paragraph)); break;
            case ListBlock list:
                into.Add(List(list, depth)); break;
            case QuoteBlock quote:
                into.Add(Quote(quote, depth)); break;
            case ThematicBreakBlock:
                into.Add(new Border { Height = 1, Background = B("AtlasBorder"), Margin = new Thickness(0, 6, 0, 6) });
                break;
            case Table table:
                into.Add(Table(table)); break;
            // HTML is shown as its source text, not interpreted.
            case HtmlBlock html:
                into.Add(Plain(Lines(html))); break;
            // Link reference definitions produce no visible element.
            case LinkReferenceDefinitionGroup:
                break;
            // Other containers are flattened into the same collection at the same depth.
            case ContainerBlock container:
                foreach (var child in container) AddBlock(into, child, depth);
                break;
            case LeafBlock leaf:
                into.Add(Plain(Lines(leaf))); break;
        }
    }

    /// <summary>
    /// Joins the block's source lines with '\n' and adds no trailing newline. The loop is bounded
    /// by Count rather than by the Lines array, which can be longer.
    /// </summary>
    static string Lines(LeafBlock block)
    {
        var lines = block.Lines;
        var sb = new System.Text.StringBuilder();
        for (var i = 0; i < lines.Count; i++)
        {
            if (i > 0) sb.Append('\n');
            sb.Append(lines.Lines[i].Slice.ToString());
        }
        return sb.ToString();
    }

    UIElement Heading(HeadingBlock heading)
    {
        // Heading sizes with BaseSize 14: h1 20.3, h2 17.5, h3 15.4, and h4 or deeper 14.
        var size = heading.Level switch { 1 => BaseSize * 1.45, 2 => BaseSize * 1.25, 3 => BaseSize * 1.10, _ => BaseSize };
        var r = NewRich(size);
        r.FontWeight = FontWeights.SemiBold;
        // Levels 1 and 2 get 8 px of space above them; deeper levels get 4 px.
        r.Margin = new Thickness(0, heading.Level <= 2 ? 8 : 4, 0, 0);
        // Passing the heading size lets inline code and math inside the heading scale with it.
        var p = new Paragraph(); AddInlines(p.Inlines, heading.Inline, size);
        r.Blocks.Add(p);
        return r;
    }

    UIElement Paragraph(ParagraphBlock block)
    {
        // A paragraph whose only inline is $$…$$ or display TeX becomes block math. Any other
        // paragraph, even one containing display math, keeps the math inline.
        var inline = block.Inline?.FirstChild;
        if (inline is { NextSibling: null })
        {
            if (inline is MathInline { DelimiterCount: 2 } m) return DisplayMath(m.Content.ToString());
            if (inline is TexInline { Display: true } t) return DisplayMath(t.Tex);
        }
        var r = NewRich();
        var p = new Paragraph(); AddInlines(p.Inlines, block.Inline, BaseSize);
        r.Blocks.Add(p);
        return r;
    }

    UIElement List(ListBlock list, int depth)
    {
        var panel = new StackPanel { Spacing = 4 };
        // OrderedStart is text. "3" makes the markers 3., 4., and so on; a null or unparseable
        // start counts from 1.
        var number = int.TryParse(list.OrderedStart, out var start) ? start : 1;
        foreach (var item in list.OfType<ListItemBlock>())
        {
            var grid = new Grid { ColumnSpacing = 6 };
            // The ordered marker column is wider, to fit numbers such as "10.".
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(list.IsOrdered ? 26 : 18) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // A task item is recognised when its first block is a paragraph starting with a
            // TaskList inline. Convert then drops that inline, so the checkbox appears only here.
            var task = (item.FirstOrDefault() as ParagraphBlock)?.Inline?.FirstChild as TaskList;
            // Bullets alternate with depth: 0 gives "•", 1 gives "◦", and 2 gives "•" again.
            var marker = new TextBlock
            {
                Text = task != null ? (task.Checked ? "☑" : "☐")
                     : list.IsOrdered ? $"{number}." : (depth % 2 == 0 ? "•" : "◦"),
                FontSize = BaseSize, LineHeight = Math.Round(BaseSize * 1.65),
                Foreground = B(list.IsOrdered ? "AtlasMuted" : "AtlasText"),
                HorizontalAlignment = list.IsOrdered ? HorizontalAlignment.Right : HorizontalAlignment.Center,
            };
            grid.Children.Add(marker);

            var content = new StackPanel { Spacing = 6 };
            // Only lists raise the depth; quotes and other containers pass it through unchanged.
            foreach (var child in item) AddBlock(content.Children, child, depth + 1);
            Grid.SetColumn(content, 1);
            grid.Children.Add(content);
            panel.Children.Add(grid);
            // The counter also increments for unordered lists, where it is not shown.
            number++;
        }
        return panel;
    }

    /// <summary>
    /// The quoted content keeps the surrounding list depth.
    /// </summary>
    UIElement Quote(QuoteBlock quote, int depth)
    {
        var inner = new StackPanel { Spacing = 8 };
        foreach (var child in quote) AddBlock(inner.Children, child, depth);
        // Only direct RichTextBlock children are muted; text nested inside lists, tables or code
        // blocks keeps its own colour.
        foreach (var block in inner.Children.OfType<RichTextBlock>()) block.Foreground = B("AtlasMuted");
        return new Border
        {
            BorderBrush = B("AtlasBorder"),
            BorderThickness = new Thickness(3, 0, 0, 0),
            Padding = new Thickness(12, 2, 0, 2),
            Child = inner,
        };
    }

    /// <summary>代码块：语言标签 + 复制按钮 + 横向滚动。</summary>
    UIElement CodeBlock(string code, string language)
    {
        // The label takes the star column and the copy button takes the auto column at the right.
        var header = new Grid { Padding = new Thickness(12, 4, 6, 4) };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Shows only the first word of the info string, or "text" when there is none.
        header.Children.Add(new TextBlock
        {
            Text = language.Length > 0 ? language.Split(' ')[0] : "text",
            FontSize = 12, Foreground = B("AtlasMuted"), VerticalAlignment = VerticalAlignment.Center,
        });
        var copy = new Button
        {
            Content = "复制", FontSize = 12,
            Padding = new Thickness(8, 2, 8, 3), MinHeight = 0,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0), Foreground = B("AtlasMuted"),
        };
        // Copies the unhighlighted source passed to this method, then shows the "copied" label for
        // 1.5 s before restoring it.
        copy.Click += async (_, _) =>
        {
            var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
            package.SetText(code);
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(package);
            copy.Content = "已复制";
            await System.Threading.Tasks.Task.Delay(1500);
            copy.Content = "复制";
        };
        Grid.SetColumn(copy, 1);
        header.Children.Add(copy);

        // Wrap is read once when the block is built. Toggling it raises PrefsChanged, and Render's
        // comparison includes WrapCode, so the block is rebuilt.
        var wrap = Prefs.Current.WrapCode;
        // The highlighter receives only the first word of the language.
        var rich = Code(this, code, language.Split(' ')[0], CodeSize);
        rich.Padding = new Thickness(12, 2, 12, 12);
        // 开了换行就按宽度折行，关掉时横向滚动。
        if (wrap) rich.TextWrapping = TextWrapping.Wrap;
        // Vertical scrolling is disabled so the block grows to its full height inside the message.
        var scroll = new ScrollViewer
        {
            Content = rich,
            HorizontalScrollBarVisibility = wrap ? ScrollBarVisibility.Disabled : ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = wrap ? ScrollMode.Disabled : ScrollMode.Auto,
            VerticalScrollMode = ScrollMode.Disabled,
        };
        var inner = new StackPanel();
        inner.Children.Add(header);
        inner.Children.Add(scroll);
        return new Border
        {
            Background = B("AtlasCode"),
            BorderBrush = B("AtlasCodeBorder"), BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8),
            Child = inner,
        };
    }

    /// <summary>按语言着色的代码块，成块返回。</summary>
    public static RichTextBlock Code(FrameworkElement host, string code, string language, double size)
    {
        // Public and static so other views can reuse it; the host is used only for theme brush
        // lookups. Size 13 gives a line height of round(20.15) = 20.
        var r = new RichTextBlock
        {
            IsTextSelectionEnabled = true, TextWrapping = TextWrapping.NoWrap,
            FontFamily = Theme.Mono, FontSize = size, LineHeight = Math.Round(size * 1.55),
            Foreground = Theme.Brush(host, "AtlasText"),
        };
        var p = new Paragraph();
        // Trailing newlines are trimmed so no empty last line is drawn. Spans with a null Class
        // keep the block's default foreground, and the others use the Class as a brush key.
        foreach (var span in CodeColors.Split(code.TrimEnd('\n'), language))
        {
            var run = new Run { Text = span.Text };
            if (span.Class != null) run.Foreground = Theme.Brush(host, span.Class);
            p.Inlines.Add(run);
        }
        r.Blocks.Add(p);
        return r;
    }

    /// <summary>
    /// Display formulas use 1.1 times the body size. When TexImage returns null, the TeX source is
    /// shown as a latex code block in the danger colour.
    /// </summary>
    UIElement DisplayMath(string tex)
    {
        var bitmap = TexImage.Render(tex, display: true, fontSize: BaseSize * 1.1, Theme.Color(this, "AtlasText"), RenderScale);
        if (bitmap == null)
        {
            var fallback = Code(this, tex, "latex", 13);
            fallback.Foreground = B("AtlasDanger");
            return fallback;
        }
        // The image takes the bitmap's own width and height.
        var image = new Image { Source = bitmap.ToSource(), Width = bitmap.Width, Height = bitmap.Height, Stretch = Stretch.Fill };
        // The tooltip shows the source, and EmbeddedText later reads it back as the formula's
        // text.
        ToolTipService.SetToolTip(image, tex.Trim());
        // A wide formula scrolls sideways instead of being cut off; a narrow one is centred.
        return new ScrollViewer
        {
            Content = image,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Auto,
            VerticalScrollMode = ScrollMode.Disabled,
            HorizontalContentAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 4, 0, 4),
        };
    }

    UIElement Table(Table table)
    {
        var grid = new Grid();
        // The column count is the larger of the declared columns and the longest row, so cells in
        // ragged rows still get a column.
        var columns = table.ColumnDefinitions.Count;
        foreach (var row in table.OfType<TableRow>())
            columns = Math.Max(columns, row.Count);
        for (var i = 0; i < columns; i++)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // 每列记下单元格里最宽的不可折断内容，作为该列的最小宽度，
        // 放不下时由外层横向滚动，而不是把内容压扁。
        var unbreakable = new double[columns];
        // The row index drives grid placement and the first-row border and corner rules.
        var r = 0;
        foreach (var row in table.OfType<TableRow>())
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var c = 0;
            foreach (var cell in row.OfType<TableCell>())
            {
                // Cells use text one point smaller than the body.
                var rich = NewRich(BaseSize - 1);
                if (row.IsHeader) rich.FontWeight = FontWeights.SemiBold;
                // Columns beyond the declared definitions have no alignment and fall back to Left.
                var alignment = c < table.ColumnDefinitions.Count ? table.ColumnDefinitions[c].Alignment : null;
                rich.TextAlignment = alignment switch
                {
                    TableColumnAlign.Center => TextAlignment.Center,
                    TableColumnAlign.Right => TextAlignment.Right,
                    _ => TextAlignment.Left,
                };
                var paragraph = new Paragraph();
                // All paragraph blocks of a cell are merged into one paragraph; other block types
                // in a cell are not shown.
                foreach (var block in cell.OfType<ParagraphBlock>())
                    AddInlines(paragraph.Inlines, block.Inline, BaseSize - 1);
                rich.Blocks.Add(paragraph);
                // The extra 30 covers the 14 + 14 horizontal padding plus a border. For example, a
                // 120-wide code chip makes that column's minimum width 150.
                if (c < columns) unbreakable[c] = Math.Max(unbreakable[c], Unbreakable(paragraph) + 30);

                // Each cell draws only its left and top edges when it is not first in its row or
                // column, so these become the inner grid lines and the frame draws the outer edge.
                // The top corner cells are rounded to 9 to sit inside the frame's radius of 10.
                var cellBorder = new Border
                {
                    Child = rich,
                    Padding = new Thickness(14, 8, 14, 8),
                    BorderBrush = B("AtlasBorder"),
                    BorderThickness = new Thickness(c == 0 ? 0 : 1, r == 0 ? 0 : 1, 0, 0),
                    Background = row.IsHeader ? B("AtlasCode") : (Brush?)null,
                    CornerRadius = new CornerRadius(r == 0 && c == 0 ? 9 : 0, r == 0 && c == columns - 1 ? 9 : 0, 0, 0),
                };
                Grid.SetRow(cellBorder, r);
                Grid.SetColumn(cellBorder, c);
                grid.Children.Add(cellBorder);
                c++;
            }
            r++;
        }
        for (var i = 0; i < columns; i++) grid.ColumnDefinitions[i].MinWidth = unbreakable[i];

        // ScrollViewer 横向不限宽，星号列在里面无法撑满；
        // 所以外框宽度取视口宽度和各列最小宽度之和中较大的那个。
        var frame = new Border
        {
            Child = grid,
            BorderBrush = B("AtlasBorder"), BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(10),
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        // The extra 2 is for the frame's 1 px left and right borders. For example, minimum widths
        // of 30, 150 and 30 give 212.
        var needed = unbreakable.Sum() + 2;
        var scroll = new ScrollViewer
        {
            Content = frame,
            HorizontalScrollMode = ScrollMode.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollMode = ScrollMode.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            Margin = new Thickness(0, 4, 0, 4),
        };
        // For example, a 500-wide viewport sets the frame to 500 so the star columns fill it,
        // while a 180-wide viewport sets it to 212 and the table scrolls.
        scroll.SizeChanged += (_, e) => frame.Width = Math.Max(e.NewSize.Width, needed);

        return scroll;
    }

    /// <summary>内容必须整块放下的内联元素（行内公式/图片/代码）最宽有多宽。</summary>
    static double Unbreakable(Paragraph paragraph)
    {
        // Only direct InlineUIContainer children count; embeds nested inside spans are not
        // measured.
        var widest = 0.0;
        foreach (var inline in paragraph.Inlines)
        {
            if (inline is InlineUIContainer container && container.Child is FrameworkElement element)
            {
                // A NaN Width means auto-sized, such as a code chip, so the element is measured
                // with unlimited space to get its natural width. Elements with a fixed Width, such
                // as formula images, use that width plus their horizontal margins.
                if (double.IsNaN(element.Width))
                {
                    element.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
                    widest = Math.Max(widest, element.DesiredSize.Width);
                }
                else widest = Math.Max(widest, element.Width + element.Margin.Left + element.Margin.Right);
            }
        }
        return widest;
    }

    // ---------------- 行内级 ----------------

    void AddInlines(InlineCollection into, ContainerInline? container, double size)
    {
        // A null container adds nothing, and inlines that convert to null are skipped.
        for (var inline = container?.FirstChild; inline != null; inline = inline.NextSibling)
        {
            var converted = Convert(inline, size);
            if (converted != null) into.Add(converted);
        }
    }

    Inline? Convert(Markdig.Syntax.Inlines.Inline inline, double size)
    {
        switch (inline)
        {
            case LiteralInline literal:
                return new Run { Text = literal.Content.ToString() };
            case LineBreakInline:
                return new LineBreak();
            case CodeInline code:
                return InlineCode(code.Content, size);
            case EmphasisInline emphasis:
                {
                    // A '~' delimiter always means strikethrough. Otherwise a delimiter count of 2
                    // or more gives Bold, so *** also renders as Bold, and 1 gives Italic.
                    Microsoft.UI.Xaml.Documents.Span span =
                        emphasis.DelimiterChar == '~' ? new Span { TextDecorations = Windows.UI.Text.TextDecorations.Strikethrough }
                        : emphasis.DelimiterCount >= 2 ? new Bold() : new Italic();
                    AddInlines(span.Inlines, emphasis, size);
                    return span;
                }
            // For example, a label "3" shows as "[3]". Clicking raises PageRequested with the page
            // number and does not navigate itself.
            case PageRefInline page:
                {
                    var link = new Hyperlink { UnderlineStyle = UnderlineStyle.None };
                    link.Foreground = B("AtlasAccent");
                    link.Inlines.Add(new Run { Text = $"[{page.Label}]" });
                    link.Click += (_, _) => PageRequested?.Invoke(this, page.Page);
                    ToolTipService.SetToolTip(link, $"在 PDF 里打开第 {page.Page} 页");
                    return link;
                }
            case MathInline math:                         // $…$ 或 $$…$$
                // $$…$$ inside running text is rendered in display style but still stays inline.
                return InlineMath(math.Content.ToString(), math.DelimiterCount >= 2, size);
            case TexInline tex:
                return InlineMath(tex.Tex, tex.Display, size);
            case AutolinkInline autolink:
                {
                    // Email autolinks get a "mailto:" prefix so Link's scheme check accepts them;
                    // the visible text stays the bare address.
                    var url = autolink.IsEmail ? "mailto:" + autolink.Url : autolink.Url;
                    return Link(url, [new Run { Text = autolink.Url }]);
                }
            // The children are converted recursively. An image link is shown as a link with a
            // picture mark instead of loading the image, and an empty link shows its URL.
            case LinkInline link:
                {
                    var content = new List<Inline>();
                    for (var child = link.FirstChild; child != null; child = child.NextSibling)
                        if (Convert(child, size) is { } converted) content.Add(converted);
                    if (link.IsImage) content.Insert(0, new Run { Text = "🖼 " });
                    if (content.Count == 0) content.Add(new Run { Text = link.Url ?? "" });
                    return Link(link.Url ?? "", content);
                }
            case HtmlEntityInline entity:
                return new Run { Text = entity.Transcoded.ToString() };
            // Inline HTML is shown as its literal tag text.
            case HtmlInline html:
                return new Run { Text = html.Tag };
            case TaskList:                                // 已由 List 作为勾选框渲染掉
                return null;
            // Must come after the more specific container inlines, such as emphasis and links,
            // which are also ContainerInlines.
            case ContainerInline container:
                {
                    var span = new Span();
                    AddInlines(span.Inlines, container, size);
                    return span;
                }
            default:
                // Any other inline falls back to its ToString text.
                return new Run { Text = inline.ToString() ?? "" };
        }
    }

    /// <summary>
    /// http/https/mailto 链接交给系统打开；能解析成仓库内文件引用的交给右侧预览；
    /// 其余只按链接颜色显示。
    /// </summary>
    Inline Link(string url, List<Inline> content)
    {
        // There are three outcomes: an external hyperlink, a file-preview link, or plain
        // accent-coloured text. The pattern applies all three scheme names to ext.Scheme.
        if (Uri.TryCreate(url, UriKind.Absolute, out var ext)
            && ext.Scheme is "http" or "https" or "mailto")
        {
            var hyperlink = new Hyperlink { NavigateUri = ext };
            hyperlink.Foreground = B("AtlasAccent");
            foreach (var c in content) hyperlink.Inlines.Add(NoEmbeds(c));
            ToolTipService.SetToolTip(hyperlink, url);
            return hyperlink;
        }
        // The URL is unescaped before parsing, so "src/a%20b.cs" is checked as "src/a b.cs".
        if (FileRefs.TryParse(Uri.UnescapeDataString(url), out var path, out var line))
        {
            var hyperlink = new Hyperlink { UnderlineStyle = UnderlineStyle.None };
            hyperlink.Foreground = B("AtlasAccent");
            foreach (var c in content) hyperlink.Inlines.Add(NoEmbeds(c));
            ToolTipService.SetToolTip(hyperlink, "在右侧预览 " + path);
            // Passes on whatever line TryParse produced; previewing is left to FileRequested
            // handlers.
            hyperlink.Click += (_, _) => FileRequested?.Invoke(this, path, line);
            return hyperlink;
        }
        // A plain Span can hold InlineUIContainers, so the content is not run through NoEmbeds
        // here.
        var span = new Span();
        span.Foreground = B("AtlasAccent");
        foreach (var c in content) span.Inlines.Add(c);
        return span;
    }

    /// <summary>Hyperlink 里不能放 InlineUIContainer：换成等宽文本。</summary>
    static Inline NoEmbeds(Inline inline)
    {
        // Bold, Italic, Hyperlink and Underline are Spans, so nested formatting is searched
        // recursively, and embedded elements are replaced in place.
        if (inline is InlineUIContainer box) return new Run { Text = EmbeddedText(box.Child), FontFamily = Theme.Mono };
        if (inline is Span span)
            for (var i = 0; i < span.Inlines.Count; i++) span.Inlines[i] = NoEmbeds(span.Inlines[i]);
        return inline;
    }

    /// <summary>
    /// For example, a code chip resolves through its Border to the TextBlock's text, a file chip
    /// passes through its HyperlinkButton first, and a formula Image falls back to its tooltip,
    /// which holds the TeX source.
    /// </summary>
    static string EmbeddedText(UIElement? element) => element switch
    {
        null => "",
        TextBlock t => t.Text,
        Border b => EmbeddedText(b.Child),
        ContentControl c => EmbeddedText(c.Content as UIElement),
        _ => ToolTipService.GetToolTip(element) as string ?? "",
    };

    /// <summary>
    /// File references may be up to 120 characters and other code up to 48. For example, a
    /// 60-character path still becomes a chip, while 60 characters of other code become a plain
    /// monospace Run at 0.88 times the size.
    /// </summary>
    Inline InlineCode(string code, double size)
    {
        var isFile = FileRefs.TryParse(code, out var path, out var line);
        // 行内码一般是符号名、路径这种短词；太长的内容放进不可折断的小块会撑破行，
        // 退回普通等宽文本。
        if (code.Length > (isFile ? 120 : 48))
            return new Run { Text = code, FontFamily = Theme.Mono, FontSize = size * 0.88 };

        var chip = new Border
        {
            Background = B("AtlasCode"), BorderBrush = B("AtlasCodeBorder"),
            BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(6),
            Padding = new Thickness(5, 0, 5, 1), Margin = new Thickness(1, 0, 1, 0),
            Child = new TextBlock
            {
                Text = code, FontFamily = Theme.Mono, FontSize = Math.Round(size * 0.86, 1),
                Foreground = B(isFile ? "AtlasAccent" : "AtlasText"),
                IsTextSelectionEnabled = true,
            },
        };
        // The chip is shifted down to line up with the text. A RenderTransform does not affect
        // layout, so the line height is unchanged; at size 14 the shift is round(3.78) = 4.
        chip.RenderTransform = new TranslateTransform { Y = Math.Round(size * 0.27) };

        if (isFile)
        {
            // The shift moves from the chip to the button, so the whole clickable area moves
            // together and is not shifted twice.
            var transform = chip.RenderTransform;
            chip.RenderTransform = null;
            // Zero padding and minimum sizes stop the button from adding space around the chip.
            var link = new HyperlinkButton { Content = chip, Padding = default, MinHeight = 0, MinWidth = 0, RenderTransform = transform };
            ToolTipService.SetToolTip(link, line == null ? "在右侧预览 " + path : $"在右侧预览 {path} 第 {line} 行");
            AutomationProperties.SetName(link, "预览 " + path);
            link.Click += (_, _) => FileRequested?.Invoke(this, path, line);
            return new InlineUIContainer { Child = link };
        }
        return new InlineUIContainer { Child = chip };
    }

    /// <summary>
    /// Inline formulas render at the surrounding text size, so math in headings and table cells
    /// scales with them.
    /// </summary>
    Inline InlineMath(string tex, bool display, double size)
    {
        var bitmap = TexImage.Render(tex, display, size, Theme.Color(this, "AtlasText"), RenderScale);
        if (bitmap == null)
        {
            // 渲染不出来就退回原文，不要在正文里留个空洞。
            return new Run { Text = display ? "$$" + tex + "$$" : "$" + tex + "$", FontFamily = Theme.Mono, Foreground = B("AtlasDanger") };
        }
        // 按公式的下沉量向下平移，让公式基线和文字基线对齐。
        var image = new Image { Source = bitmap.ToSource(), Width = bitmap.Width, Height = bitmap.Height, Stretch = Stretch.Fill };
        // RenderTransform does not change layout, so only the drawing is moved down by the
        // descent.
        image.RenderTransform = new TranslateTransform { Y = bitmap.Descent };
        ToolTipService.SetToolTip(image, tex.Trim());
        return new InlineUIContainer { Child = image };
    }
}
