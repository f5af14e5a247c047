/*
 * Drives the preview pane of the main window. OpenPreviewAsync asks the host to read the file,
 * then picks a view from the reply and the file extension. A PDF goes to the reader, images show
 * locally, and page types, notebooks and some Markdown load as a host-rendered page. Other
 * Markdown uses the Markdown view, and anything else shows as source text. A sequence counter is
 * bumped on each open, and results from older opens are dropped after every await. Helpers report
 * reader pages, convert the clipboard bitmap to PNG and ask for a save path.
 */
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Windows.Storage.Pickers;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// <summary>
    /// Opens <paramref name="path"/> in the preview pane: a PDF in the reader, an image, a page
    /// the host renders, a Markdown document or a notebook, or else the source text. A PDF that
    /// is already open only jumps to the requested page.
    /// </summary>
    public async Task OpenPreviewAsync(string path, int? page, PdfMark mark, int? line)
    {
        // Without a core connection or an active session nothing is opened, and the pane state is
        // left untouched.
        if (_core == null || _active == null) return;
        // This is computed before _previewPath is overwritten, so it compares against the file
        // shown until now.
        var same = _pdf != null && _previewPath != null && SamePath(_previewPath, path);
        _previewPath = path;
        ShowPanel(true, PreviewTab);
        SyncPreviewBar();
        // Only a page request for the PDF already in the reader takes the short path. Any other
        // open rebuilds the pane, even for the same file.
        if (page.HasValue & same)
        {
            _pdf!.GoTo(page.Value, mark);
            return;
        }
        // Each open takes a new number. Every check of seq against _previewSeq after an await ends
        // this call once a newer open has started.
        var seq = ++_previewSeq;
        // The reader reference is cleared first, so a later call cannot jump inside a PDF view
        // that is being replaced.
        _pdf = null;
        CloseWeb();
        PreviewHeader.Visibility = Visibility.Visible;
        PdfTools.Visibility = DeckTools.Visibility = OpenInBrowser.Visibility = Visibility.Collapsed;
        PreviewTitle.Text = System.IO.Path.GetFileName(path.Replace('/', '\\'));
        PreviewInfo.Text = "正在打开…";
        PreviewHost.Children.Clear();
        try
        {
            var info = await FileRequest(new { op = "read", path });
            if (seq != _previewSeq) return;
            var full = ServerMessage.Str(info, "path");
            // The extension comes from the host's resolved path, not from the requested one.
            var ext = System.IO.Path.GetExtension(full).ToLowerInvariant();
            PreviewInfo.Text = full;
            if (Bool(info, "missing"))
            {
                PreviewNote("文件不存在（可能已被删除或移走）。");
                return;
            }
            if (ext == ".pdf")
            {
                var pdf = new PdfView();
                _pdf = pdf;
                // The path is captured, so PdfPageChanged can ignore pages from a reader that is
                // no longer shown.
                pdf.PageChanged += (current, total) => PdfPageChanged(full, current, total);
                pdf.Inverse += (pdfPage, x, y) => _ = SourceAt(full, pdfPage, x, y);
                PreviewHost.Children.Add(pdf);
                PdfTools.Visibility = Visibility.Visible;
                await pdf.LoadAsync(full, page, mark);
                return;
            }
            // Images are decoded locally from disk, without a second host request.
            if (ImageTypes.Contains(ext))
            {
                var bitmap = new BitmapImage();
                var file = await StorageFile.GetFileFromPathAsync(full);
                using (var stream = await file.OpenReadAsync())
                {
                    await bitmap.SetSourceAsync(stream);
                }
                if (seq != _previewSeq) return;
                PreviewHost.Children.Add(new ScrollViewer
                {
                    Content = new Image
                    {
                        Source = bitmap,
                        Stretch = Stretch.Uniform,
                        Margin = new Thickness(12),
                        MaxWidth = bitmap.PixelWidth
                    },
                    ZoomMode = ZoomMode.Enabled,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
                });
                return;
            }
            // These types are checked before the binary and size flags, so a binary page type can
            // still be rendered by the host.
            if (PageTypes.Contains(ext))
            {
                var preview = await FileRequest(new { op = "preview", path });
                if (seq != _previewSeq) return;
                await ShowPage(ServerMessage.Str(preview, "url"), seq);
                return;
            }
            if (Bool(info, "binary"))
            {
                PreviewNote("这种文件不能在这里显示，可以用右上角的按钮在默认程序里打开。");
                return;
            }
            if (Bool(info, "tooLarge"))
            {
                PreviewNote("文件太大，不在这里显示，可以用右上角的按钮在默认程序里打开。");
                return;
            }
            var text = ServerMessage.Str(info, "text");
            var markdown = ext is ".md" or ".markdown";
            // && binds tighter than ||, so a notebook always goes to the host. Markdown goes to
            // the host only if it contains image syntax or a "marp:" marker.
            if (ext == ".ipynb" || markdown && (text.Contains("![", StringComparison.Ordinal) || text.Contains("marp:", StringComparison.Ordinal)))
            {
                var rendered = await FileRequest(new { op = "page", path });
                if (seq != _previewSeq) return;
                // A "slides" property in the reply marks a slide deck and turns on the deck tools.
                if (rendered.TryGetProperty("slides", out var slides))
                {
                    DeckTools.Visibility = Visibility.Visible;
                    PreviewInfo.Text = $"{slides.GetInt32()} 页幻灯片（Marp）";
                }
                await ShowPage(ServerMessage.Str(rendered, "url"), seq);
                return;
            }
            if (markdown)
            {
                var view = new MarkdownView { Margin = new Thickness(18, 14, 18, 18), BaseSize = 14, Text = text };
                PreviewHost.Children.Add(new ScrollViewer { Content = view });
            }
            else ShowSource(path, full, text, ext, line);
        }
        catch (Exception ex)
        {
            // A failure from a stale open is dropped silently, so it cannot overwrite the current
            // preview.
            if (seq != _previewSeq) return;
            PreviewInfo.Text = path;
            PreviewNote(ex.Message);
        }
    }

    /// <summary>The clipboard's bitmap, re-encoded as PNG bytes.</summary>
    private static async Task<byte[]> ClipboardImageAsPngAsync(DataPackageView clipboard)
    {
        var reference = await clipboard.GetBitmapAsync();
        using var stream = await reference.OpenReadAsync();
        var decoder = await BitmapDecoder.CreateAsync(stream);
        // The image is decoded to BGRA8 with alpha ignored, so the PNG carries no transparency.
        using var bitmap = await decoder.GetSoftwareBitmapAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore);
        using var png = new InMemoryRandomAccessStream();
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, png);
        encoder.SetSoftwareBitmap(bitmap);
        await encoder.FlushAsync();
        // After flushing, the stream sits at its end. Rewinding lets the reader load all png.Size
        // bytes from the start.
        png.Seek(0);
        var bytes = new byte[png.Size];
        using var reader = new DataReader(png);
        await reader.LoadAsync((uint)png.Size);
        reader.ReadBytes(bytes);
        return bytes;
    }

    /// <summary>Opens a file in the preview pane: at a PDF page and mark, or at a source line.</summary>
    private Task OpenPreview(string path, int? page = null, int? line = null, PdfMark? mark = null)
        => OpenPreviewAsync(path, page, mark!, line);

    /// <summary>The reader's page, shown in the info line.</summary>
    private void PdfPageChanged(string path, int current, int total)
    {
        // Updates are applied only while that path is still the one shown.
        if (_previewPath is { } shown && SamePath(shown, path)) PreviewInfo.Text = $"第 {current} / {total} 页";
    }

    /// <summary>Asks where to save a file of one type; null when the picker is cancelled.</summary>
    private async Task<string?> PickSavePathAsync(string name, string kind, string extension)
    {
        var picker = new FileSavePicker(AppWindow.Id)
        {
            SuggestedFileName = name,
            FileTypeChoices = { { kind, new List<string> { extension } } }
        };
        // A cancelled picker returns null, so the null-conditional turns cancellation into a null
        // path.
        return (await picker.PickSaveFileAsync())?.Path;
    }
}
