/*
 * Handles the preview actions of the window. It turns a source line into a marked place in a PDF,
 * zooms the preview, and opens the previewed file with the system. It also picks which PDF a page
 * citation refers to, expands tool steps, and runs the development steps asked for at launch.
 * PdfAt and OpenExternally reach the backend through FileRequest, which tags each request with a
 * fresh id and the active conversation. A page citation resolves first from a previewed note to
 * its sibling paper, then from the PDF read earlier in the conversation.
 */
using System.IO;
using System.Runtime.InteropServices;
using Atlas.Protocol;
using Atlas.Desktop.Rendering;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using System.Text.Json;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// Finds the place in the rendered PDF that a line of its source maps to,
    /// and opens the preview there with that place marked.
    async Task PdfAt(string path, int line)
    {
        try
        {
            // The reply carries the PDF path, the page and a box. A missing page makes GetProperty
            // throw, which lands in the catch and shows the message in the preview info line.
            var info = await FileRequest(new { type = "synctex_forward", file = path, line });
            var pdf = ServerMessage.Str(info, "pdf");
            int? page = info.GetProperty("page").GetInt32();
            await OpenPreview(pdf, page, null, new PdfMark(ReadNumber("x", info), ReadNumber("y", info), ReadNumber("width", info), ReadNumber("height", info)));
        }
        catch (Exception e) { PreviewInfo.Text = e.Message; }
    }

    /// <summary>
    /// 1.25 and 0.8 are reciprocal (1.25 × 0.8 = 1), so one ZoomIn followed by one ZoomOut returns
    /// to the prior scale. Nothing happens while no PDF is loaded.
    /// </summary>
    void ZoomIn(object sender, RoutedEventArgs e) => _pdf?.Zoom(1.25);

    void ZoomOut(object sender, RoutedEventArgs e) => _pdf?.Zoom(0.8);

    async void OpenExternally(object sender, RoutedEventArgs e)
    {
        if (_previewPath == null)
        {
            return;
        }
        // Failure here goes to ShowError, not to the preview info line as in PdfAt.
        try { await FileRequest(new { type = "open_path", path = _previewPath }); }
        catch (Exception error) { ShowError(error.Message); }
    }

    void PageRequested(MarkdownView sender, int page)
    {
        // Page links need a conversation to search, so with none active the click is dropped.
        var view = _active;
        if (view == null)
        {
            return;
        }
        // From the open note: the paper that note is about.
        if (!(sender.DataContext is ChatItem) && _previewPath is { } note && PaperOfNote(note) is { } paper)
        {
            // A link outside the chat rows, while notes/x.md is previewed, goes to papers/x.pdf. A
            // link in a chat row always falls through to the conversation search below.
            _ = OpenPreview(paper, page);
            return;
        }
        // The clicked row is the starting point, or the end of the list when the sender is not a
        // chat row. PdfBefore is asked for the PDF read before that position.
        int at = sender.DataContext is ChatItem row ? view.Items.IndexOf(row) : view.Items.Count - 1;
        if (view.PdfBefore(at) is { } pdf)
        {
            _ = OpenPreview(pdf, page);
        }
        else
        {
            // With no earlier PDF, the page number cannot be tied to a paper, so a notice is added
            // to the conversation instead.
            view.Items.Add(new NoticeItem("这段对话还没有读过 PDF，不知道是哪一篇的页码。", false));
        }
    }

    void PreviewTool(object sender, RoutedEventArgs e)
    {
        // Only tool rows that carry a PreviewPath open a preview; other senders are ignored.
        if (sender is FrameworkElement { DataContext: ToolItem { PreviewPath: { } path } })
        {
            _ = OpenPreview(path);
        }
    }

    /// Shows or hides a tool step's detail: the change it made, then its output.
    void ToggleTool(object sender, RoutedEventArgs e)
    {
        // The detail box is the first StackPanel among the button's siblings, so the button must
        // sit directly in that panel.
        if (sender is not FrameworkElement { Parent: StackPanel panel, DataContext: ToolItem item })
        {
            return;
        }
        var box = panel.Children.OfType<StackPanel>().FirstOrDefault();
        if (box == null)
        {
            return;
        }
        // The detail keeps its own size between toggles, so closing it is enough.
        if (box.Visibility == Visibility.Visible)
        {
            box.Visibility = Visibility.Collapsed;
            return;
        }
        // Opening rebuilds the detail from the item each time, so it shows the item's current Diff
        // and Output.
        box.Children.Clear();
        // Gives the diff and the output the same framed look, with brushes resolved against box.
        Border Framed(UIElement child) => new()
        {
            Child = child,
            Background = Theme.Brush(box, "AtlasCode"),
            BorderBrush = Theme.Brush(box, "AtlasBorder"),
            BorderThickness = new(1),
            CornerRadius = new(8),
        };
        // A diff with no lines is skipped, and the diff view is capped at 360 pixels tall.
        if (item.Diff is { Lines.Count: > 0 } diff)
        {
            box.Children.Add(Framed(DiffView.Create(
                box, diff, maxHeight: 360)));
        }
        // Whitespace-only output adds no empty frame.
        if (item.Output.Trim().Length > 0)
        {
            box.Children.Add(Framed(new ScrollViewer
            {
                MaxHeight = 320,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollMode = ScrollMode.Auto,
                Content = new Microsoft.UI.Xaml.Controls.TextBlock
                {
                    Text = item.Output,
                    FontFamily = Theme.Mono,
                    FontSize = 12.5,
                    Padding = new(12, 10, 12, 10),
                    IsTextSelectionEnabled = true,
                    Foreground = Theme.Brush(box, "AtlasText"),
                },
            }));
        }
        // With neither a diff nor any output the box stays collapsed, so the toggle shows nothing.
        if (box.Children.Count == 0)
        {
            return;
        }
        box.Visibility = Visibility.Visible;
        Motion.Rise(box, 0, 200);
    }

    /// Runs the development steps asked for at launch once the window is on screen.
    async Task DevSteps()
    {
        // ShowSettings clears _active, so the remaining steps, which all need a conversation, are
        // skipped.
        if (_dev.Settings is { } tab)
        {
            ShowSettings(tab);
            return;
        }
        if (_active is not { } view)
        {
            return;
        }
        // Attaching is skipped when the given file does not exist.
        if (_dev.Attach is { } file && File.Exists(file))
        {
            await Attach(view, Path.GetFileName(file), () => File.ReadAllBytesAsync(file));
        }
        if (_dev.Top)
        {
            if (view.Items.FirstOrDefault() is { } first)
            {
                // Gives the list time to measure itself so the jump has exact offsets.
                await Task.Delay(800);
                Messages.ScrollIntoView(first, ScrollIntoViewAlignment.Leading);
            }
        }
        // The changes panel opens only when there is at least one change, and the first one is
        // selected.
        if (_dev.Changes && view.Changes.FirstOrDefault() is { } change)
        {
            ShowPanel(true, ChangesTab);
            ChangesList.SelectedItem = change;
        }
        if (_dev.Flow)
        {
            await Task.Delay(1500);
            OpenFlow(view);
        }
        if (_dev.Page is { } page)
        {
            // Finds the latest reply citing "[p.N". Page 12 matches "[p.12" and also "[p.120".
            // With no such reply, the search starts from the end of the conversation.
            var item = view.Items.OfType<AssistantItem>().LastOrDefault(a => a.Text.Contains($"[p.{page}"));
            int at = item == null ? view.Items.Count - 1 : view.Items.IndexOf(item);
            if (view.PdfBefore(at) is { } paper)
            {
                await OpenPreview(paper, page);
            }
        }
    }

    /// Sends a file request about the open conversation to the backend and
    /// returns its result.
    async Task<JsonElement> FileRequest(object request)
    {
        // A fresh id lets the matching reply be awaited. _active must be set, since its Id is
        // read. A reply of another type fails the cast.
        var id = _core.NextId();
        var reply = (LocalResultMessage)await _core.RequestAsync(
            id, Client.File(id, _active.Id, request));
        return reply.Result;
    }

    /// The paper behind a note in a notes folder: the PDF of the same name in papers.
    static string? PaperOfNote(string path)
    {
        // Backslashes are normalised first, so both separator styles split alike, and the rebuilt
        // path always uses '/'.
        List<string> parts = [.. path.Replace('\\', '/').Split('/')];
        var file = parts[^1];
        // Only a .md file whose direct parent is named exactly notes qualifies. The folder name is
        // case-sensitive, the extension is not.
        if (parts.Count < 2 || parts[^2] != "notes" ||
            !file.EndsWith(".md", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        parts[^2] = "papers";
        // file[..^3] drops ".md", so w\notes\attention.md becomes w/papers/attention.pdf.
        parts[^1] = file[..^3] + ".pdf";
        return string.Join('/', parts);
    }

    /// <summary>
    /// True only for the JSON literal true. A missing property, false, or the string "true" all
    /// give false.
    /// </summary>
    static bool Bool(JsonElement e, string name) =>
        e.TryGetProperty(name, out var m) && m.ValueKind == JsonValueKind.True;

    /// <summary>
    /// Ignores case and slash direction, so a\B.pdf equals A/b.pdf. It does not resolve . or ..
    /// segments.
    /// </summary>
    static bool SamePath(string a, string b) =>
        string.Equals(a.Replace('\\', '/'), b.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase);
}
