/*
 * Shows a PDF as a vertical stack of white page frames in a scroll viewer and rasterizes only the
 * pages near the viewport. LoadAsync builds one frame and one overlay canvas per page, and Layout
 * sizes every frame from the available width, the zoom and the page's aspect ratio. Layout then
 * either runs a deferred GoTo or calls RenderVisible. Scrolling and debounced width changes
 * trigger re-rendering. GoTo finds a page's offset by summing frame heights and gaps and can
 * outline a rectangle on that page's overlay, while double-taps are converted back to page units
 * and raised through Inverse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Data.Pdf;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Atlas.Desktop.Rendering;

/// <summary>A page rectangle expressed in PDF units.</summary>
public sealed record PdfMark(double X, double Y, double Width, double Height);

/// <summary>Continuous PDF viewer backed by the operating system's PDF renderer. Pages are rendered lazily.</summary>
public sealed class PdfView : ContentControl
{
    const double Gap = 12;
    readonly ScrollViewer _scroller;
    readonly StackPanel _pages = new() { Spacing = Gap, Padding = new Thickness(Gap) };
    /// <summary>
    /// Ratio is page height over width, so Layout can resize frames without reopening pages.
    /// </summary>
    readonly List<(Border Frame, Image Image, double Ratio)> _frames = [];
    /// <summary>
    /// Width, in layout pixels, at which each zero-based page was last rasterized; a missing entry
    /// means the image has no source.
    /// </summary>
    readonly Dictionary<int, double> _renderedWidth = [];
    /// <summary>
    /// Points is the page's Size width times 0.75; dividing a displayed width by it gives the
    /// pixels-per-unit scale used for marks and double-tap coordinates.
    /// </summary>
    readonly List<(Canvas Overlay, double Points)> _sheets = [];
    (int Page, PdfMark Rect)? _mark;
    PdfDocument? _document;
    /// <summary>
    /// A page and mark requested before frames had sizes; Layout consumes them once.
    /// </summary>
    int? _pending;
    PdfMark? _pendingMark;
    /// <summary>
    /// _rendering keeps RenderVisible passes from overlapping, and _again records that another pass
    /// was asked for meanwhile.
    /// </summary>
    bool _rendering, _again;
    /// <summary>
    /// Debounces width changes, so Layout runs once 200 ms after the last resize.
    /// </summary>
    readonly DispatcherTimer _resize = new() { Interval = TimeSpan.FromMilliseconds(200) };
    double _zoom = 1;

    public event Action<int, int>? PageChanged;

    /// <summary>Reports a double-click location in page points for PDF-to-source navigation.</summary>
    public event Action<int, double, double>? Inverse;

    /// <summary>The number of loaded pages.</summary>
    public int PageCount => _frames.Count;

    /// <summary>The one-based page nearest the top of the viewport.</summary>
    public int CurrentPage
    {
        get
        {
            // The probe sits 40 pixels below the viewport top. With 12 padding and 1000-pixel
            // pages, an offset of 990 gives 1030, which is past page 1's end at 1024, so page 2 is
            // current.
            var y = _scroller.VerticalOffset + 40;
            var offset = _pages.Padding.Top;
            for (var index = 0; index < _frames.Count; index++)
            {
                offset += _frames[index].Frame.Height + Gap;
                if (offset > y) return index + 1;
            }

            // An empty viewer reports 1; an offset beyond every page reports the last page.
            return Math.Max(1, _frames.Count);
        }
    }

    public PdfView()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
        _scroller = new ScrollViewer
        {
            Content = _pages,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollMode = ScrollMode.Auto,
            ZoomMode = ZoomMode.Disabled,
        };
        _scroller.ViewChanged += (_, _) =>
        {
            RenderVisible();
            PageChanged?.Invoke(CurrentPage, _frames.Count);
        };
        _scroller.SizeChanged += (_, size) =>
        {
            // Only width changes of more than 1 pixel matter, because page sizes depend on width
            // alone.
            if (Math.Abs(size.NewSize.Width - size.PreviousSize.Width) > 1)
            {
                _resize.Stop();
                _resize.Start();
            }
        };
        _resize.Tick += (_, _) =>
        {
            _resize.Stop();
            Layout();
        };
        Content = _scroller;
    }

    /// <summary>Opens a PDF file and optionally scrolls to the supplied page and mark.</summary>
    public async Task LoadAsync(string path, int? page = null, PdfMark? mark = null)
    {
        // Stored before the awaits so the Layout call at the end can scroll there.
        _pending = page;
        _pendingMark = mark;
        var file = await StorageFile.GetFileFromPathAsync(path);
        _document = await PdfDocument.LoadFromFileAsync(file);
        // Every per-page collection is reset so indices match the new document's pages.
        _frames.Clear();
        _sheets.Clear();
        _mark = null;
        _renderedWidth.Clear();
        _pages.Children.Clear();
        for (uint index = 0; index < _document.PageCount; index++)
        {
            using var pdfPage = _document.GetPage(index);
            var size = pdfPage.Size;
            var image = new Image { Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform };
            // The overlay lies above the image but ignores hit testing, so double-taps still reach
            // the frame.
            var overlay = new Canvas { IsHitTestVisible = false };
            var surface = new Grid();
            surface.Children.Add(image);
            surface.Children.Add(overlay);
            var frame = new Border
            {
                Child = surface,
                Background = new SolidColorBrush(Colors.White),
                BorderBrush = Theme.Brush(this, @"AtlasBorder"),
                BorderThickness = new Thickness(1),
                HorizontalAlignment = HorizontalAlignment.Center,
            };
            // Math.Max guards the ratio against a zero page width.
            _frames.Add((frame, image, size.Height / Math.Max(1, size.Width)));
            _sheets.Add((overlay, size.Width * 0.75));
            // Captured per iteration as a one-based page number for the double-tap handler.
            var number = (int)index + 1;
            frame.DoubleTapped += (_, args) =>
            {
                var point = args.GetPosition(image);
                // If the image is 900 pixels wide and Points is 600, the scale is 1.5, so a tap at
                // (300, 450) reports (200, 300).
                var scale = image.ActualWidth / Math.Max(1, _sheets[number - 1].Points);
                Inverse?.Invoke(number, point.X / scale, point.Y / scale);
            };
            _pages.Children.Add(frame);
        }

        // Sizes the frames and, because _pending was set above, scrolls to any requested page.
        Layout();
        PageChanged?.Invoke(1, _frames.Count);
    }

    /// <summary>Scrolls to one-based page number and optionally places a mark on the page.</summary>
    public void GoTo(int page, PdfMark? mark = null)
    {
        // Before a document is loaded, the request is kept for Layout.
        if (_frames.Count == 0) { _pending = page; _pendingMark = mark; return; }
        // Out-of-range pages are clamped, then converted to a zero-based index.
        var target = Math.Clamp(page, 1, _frames.Count) - 1;
        double top = _pages.Padding.Top;
        for (var index = 0; index < target; index++) top += _frames[index].Frame.Height + Gap;
        // Clears the old mark's page, because DrawMark clears only the page it draws on.
        if (_mark is { } previous) _sheets[previous.Page].Overlay.Children.Clear();
        _mark = mark is null ? null : (target, mark);
        DrawMark();
        // Without a mark, the page top lands 4 pixels below the viewport top. With a mark at Y
        // 100, scale 1.5, page top 1036 and viewport 900, the target is 1036 + 150 − 300 = 886,
        // which puts the mark a third of the way down.
        var y = mark is null ? top - 4 : top + mark.Y * PageScale(target) - _scroller.ViewportHeight / 3;
        _scroller.ChangeView(null, Math.Max(0, y), null, disableAnimation: true);
        RenderVisible();
    }

    double PageScale(int index) => _frames[index].Frame.Width / Math.Max(1, _sheets[index].Points);

    void DrawMark()
    {
        // Nothing is drawn when no mark is set.
        if (_mark is not (var page, var rect)) return;
        var overlay = _sheets[page].Overlay;
        var scale = PageScale(page);
        // The box extends 3 pixels beyond the rectangle on every side, hence the +6 size and −3
        // position.
        var box = new Border
        {
            Width = rect.Width * scale + 6,
            Height = rect.Height * scale + 6,
            BorderBrush = Theme.Brush(this, "AtlasAccent"),
            BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(3),
        };
        Canvas.SetLeft(box, rect.X * scale - 3);
        Canvas.SetTop(box, rect.Y * scale - 3);
        overlay.Children.Clear();
        overlay.Children.Add(box);
    }

    /// <summary>Changes zoom by an incremental factor.</summary>
    public void Zoom(double factor)
    {
        var page = CurrentPage;
        // The zoom is cumulative and clamped to 0.5–4; for example, 3 × 2 becomes 4.
        _zoom = Math.Clamp(_zoom * factor, 0.5, 4);
        Layout();
        // Returns to the page that was current before resizing. Because no mark is passed, any
        // drawn mark is removed.
        GoTo(page);
    }

    /// <summary>
    /// Available width minus padding and a 4-pixel margin, scaled by zoom, never below 120.
    /// </summary>
    double PageWidth => Math.Max(120, (_scroller.ActualWidth - _pages.Padding.Left - _pages.Padding.Right - 4) * _zoom);

    void Layout()
    {
        if (_frames.Count == 0) return;
        var width = PageWidth;
        foreach (var frame in _frames)
        {
            frame.Frame.Width = width;
            frame.Frame.Height = width * frame.Ratio;
        }

        // Forces measurement so offsets and scroll extent reflect the new sizes before GoTo
        // scrolls.
        _pages.UpdateLayout();
        // Redraws the mark at the new scale.
        DrawMark();
        if (_pending is { } page)
        {
            _pending = null;
            GoTo(page, _pendingMark);
            _pendingMark = null;
        }
        else RenderVisible();
    }

    async Task RenderVisible()
    {
        if (_document is not null)
        {
            // A call during a pass only requests a rerun.
            if (_rendering) { _again = true; return; }
            _rendering = true;
            try
            {
                var document = _document;
                // Renders at physical pixel width so pages stay sharp on scaled displays.
                var scale = XamlRoot?.RasterizationScale ?? 1;
                var width = PageWidth;
                // Pages overlapping the range from one viewport above to two below are rendered
                // ahead of scrolling.
                var top = _scroller.VerticalOffset - _scroller.ViewportHeight;
                var bottom = _scroller.VerticalOffset + _scroller.ViewportHeight * 2;
                var padding = _pages.Padding;
                var offset = padding.Top;
                for (var index = 0; index < _frames.Count; index++)
                {
                    var (frame, image, _) = _frames[index];
                    var visible = offset + frame.Height >= top && offset <= bottom;
                    offset += frame.Height + Gap;
                    // Pages leaving the range drop their bitmap and cache entry.
                    if (!visible) { if (_renderedWidth.Remove(index)) image.Source = null; continue; }
                    // Skips pages already rendered within 1 pixel of the current width.
                    if (_renderedWidth.TryGetValue(index, out var rendered) && Math.Abs(rendered - width) < 1) continue;
                    using var page = _document.GetPage((uint)index);
                    using var stream = new InMemoryRandomAccessStream();
                    await page.RenderToStreamAsync(stream, new PdfPageRenderOptions { DestinationWidth = (uint)Math.Ceiling(width * scale) });
                    var bitmap = new BitmapImage();
                    await bitmap.SetSourceAsync(stream);
                    // If another document was loaded during the awaits, this bitmap is discarded
                    // and a fresh pass is queued.
                    if (!ReferenceEquals(document, _document)) { _again = true; break; }
                    image.Source = bitmap;
                    _renderedWidth[index] = width;
                }
            }
            catch (Exception exception) { Log.Write($"PDF render failed: {exception.Message}"); }
            finally { _rendering = false; }
            // Runs one more pass for any request that arrived while this one was busy.
            if (_again) { _again = false; await RenderVisible(); }
        }
    }
}
