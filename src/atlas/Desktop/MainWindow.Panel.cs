/*
 * Runs the side panel, which has five tabs. The Changes tab shows two lists: the files this
 * conversation changed, and the Git-only changes the server reports. Selecting a row in either
 * list loads its diff into one shared diff area. From that diff, undo sends the file back to the
 * server and reports the outcome in the conversation. The Preview tab has a bar listing the
 * session's previewable files, plus TeX-to-PDF jumps through SyncTeX. Finished tool runs feed in
 * through OnToolDone. Stale async results are caught by comparing captured values (_panelMotion,
 * _active, _diffShown) after each await.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Atlas.Protocol;
using Atlas.Desktop.Rendering;
using Windows.System;

namespace Atlas.Desktop;

/// Changes panel and file preview.
public sealed partial class MainWindow
{
    /// <summary>
    /// Shows the empty placeholder only when both lists are empty. It then updates the files pill,
    /// animating it only within the same session: 0→1 files rises, 2→3 pops, and switching from a
    /// session with 5 files to one with 7 does not animate.
    /// </summary>
    void SyncChanges()
    {
        // With no active session the lifted comparison is false, not an error.
        var any = _active?.Changes.Count > 0;
        var gitAny = GitList.Items.Count > 0;
        ChangesEmpty.Visibility = any || gitAny ? Visibility.Collapsed : Visibility.Visible;
        ChangesHead.Visibility = ChangesList.Visibility = any ? Visibility.Visible : Visibility.Collapsed;
        GitHead.Visibility = GitList.Visibility = gitAny ? Visibility.Visible : Visibility.Collapsed;
        // Undo-all needs an idle session with at least one change not yet undone.
        UndoAllButton.IsEnabled = _active != null && !_active.Running && _active.Changes.Any(change => !change.Undone);
        SyncPreviewBar();

        var total = _active?.Changes.Count ?? 0;
        var appearing = total > 0 && FilesPill.Visibility != Visibility.Visible;
        // _filesPillCount > 0 leaves the first appearance to the Rise branch instead of Pop.
        var grew = total > _filesPillCount && _filesPillCount > 0 && ReferenceEquals(_filesPillView, _active);
        FilesPill.Visibility = total > 0 ? Visibility.Visible : Visibility.Collapsed;
        FilesPillText.Text = $"{total} 个文件";
        if (FilesPill.Content is FrameworkElement pill)
        {
            if (appearing && ReferenceEquals(_filesPillView, _active)) Motion.Rise(pill, 0, 220);
            else if (grew) Motion.Pop(pill);
        }
        _filesPillCount = total;
        _filesPillView = _active;
    }

    void ShowPanel(bool open, SelectorBarItem? tab = null)
    {
        // The button carries the state: it stays pressed while the panel is open.
        (PanelToggle as Control).Background = open
            ? Theme.Brush(Root, "AtlasActive")
            : new SolidColorBrush(Colors.Transparent);
        // Closing: an already hidden or already closing panel is left alone.
        if (!open)
        {
            if (SidePanel.Visibility != Visibility.Visible || _panelClosing) return;
            _panelClosing = true;
            // _panelMotion is a generation counter. Any later open or close bumps it, so this
            // close's completion callback sees it is stale and leaves the column as that newer
            // motion set it.
            var closing = ++_panelMotion;
            Motion.Exit(SidePanel, new System.Numerics.Vector2(18, 0), 150, () => { });
            // The Auto column is pinned to its current pixel width so the width animation has a
            // number to start from.
            PanelColumn.Width = new GridLength(PanelColumn.ActualWidth);
            Motion.Width(PanelColumn, 0, 300, () =>
            {
                if (closing != _panelMotion) return;
                _panelClosing = false;
                SidePanel.Visibility = Visibility.Collapsed;
                // Auto is restored so the column sizes to its content again next time.
                PanelColumn.Width = GridLength.Auto;
            });
            return;
        }
        // A panel mid-close counts as hidden, so reopening it replays the open animation. The
        // increment below cancels the pending close callback.
        var wasHidden = SidePanel.Visibility != Visibility.Visible || _panelClosing;
        _panelMotion++;
        _panelClosing = false;
        SidePanel.Visibility = Visibility.Visible;
        if (wasHidden)
        {
            var opened = _panelMotion;
            // Only an Auto column restarts from 0; a column caught mid-close grows from the width
            // it had reached.
            if (PanelColumn.Width.IsAuto) PanelColumn.Width = new GridLength(0);
            Motion.Width(PanelColumn, SidePanel.Width, 340,
                () => { if (opened == _panelMotion) PanelColumn.Width = GridLength.Auto; });
            Motion.Enter(SidePanel, new System.Numerics.Vector2(24, 0), delayMs: 0, durationMs: 360);
        }
        // The tab falls back to the current selection, then to Changes. Its switch animation is
        // skipped when the whole panel just slid in.
        ShowTab(tab ?? PanelTabs.SelectedItem as SelectorBarItem ?? ChangesTab, !wasHidden);
    }

    /// Switches the side panel to one of its tabs and fills it.
    void ShowTab(SelectorBarItem tab, bool animate = true)
    {
        // On the very first call _shownTab is null, so nothing animates.
        var changed = _shownTab != null && !ReferenceEquals(_shownTab, tab);
        _shownTab = tab;
        if (animate && changed)
        {
            // PaneOf has no entry for the Preview tab, so that pane never gets the switch
            // animation.
            var pane = PaneOf(tab);
            if (pane != null) Motion.Enter(pane, new(0, 8), 0, 180);
        }
        // Setting the selection raises PanelTabChanged, which calls back here; the guard keeps
        // that second pass from setting it yet again.
        if (!ReferenceEquals(PanelTabs.SelectedItem, tab)) PanelTabs.SelectedItem = tab;
        ChangesPane.Visibility = ReferenceEquals(tab, ChangesTab) ? Visibility.Visible : Visibility.Collapsed;
        PreviewPane.Visibility = ReferenceEquals(tab, PreviewTab) ? Visibility.Visible : Visibility.Collapsed;
        StatusPane.Visibility = ReferenceEquals(tab, StatusTab) ? Visibility.Visible : Visibility.Collapsed;
        SubtasksPane.Visibility = ReferenceEquals(tab, SubtasksTab) ? Visibility.Visible : Visibility.Collapsed;
        TeamPane.Visibility = ReferenceEquals(tab, TeamTab) ? Visibility.Visible : Visibility.Collapsed;
        // Every tab but Preview reloads its contents each time it is shown.
        if (ReferenceEquals(tab, ChangesTab))
        {
            RefreshGit();
        }
        else if (ReferenceEquals(tab, StatusTab))
        {
            OpenStatus();
        }
        else if (ReferenceEquals(tab, SubtasksTab))
        {
            RenderSubtasks();
        }
        else if (ReferenceEquals(tab, TeamTab))
        {
            RenderTeam();
        }
        else if (_previewPath == null)
        {
            // Opening the preview tab shows something instead of a blank page: the first
            // file there is to show, if there is one.
            var first = _picks.FirstOrDefault();
            if (first != null) OpenPreview(first);
        }
    }

    /// <summary>The pane a tab shows, for its switch animation.</summary>
    UIElement? PaneOf(SelectorBarItem tab)
    {
        if (ReferenceEquals(tab, ChangesTab)) return ChangesPane;
        if (ReferenceEquals(tab, StatusTab)) return StatusPane;
        if (ReferenceEquals(tab, SubtasksTab)) return SubtasksPane;
        return ReferenceEquals(tab, TeamTab) ? TeamPane : null;
    }

    /// <summary>
    /// A click during the close animation counts as "closed" and reopens the panel.
    /// </summary>
    void PanelToggled(object sender, RoutedEventArgs e) =>
        ShowPanel(SidePanel.Visibility != Visibility.Visible || _panelClosing);

    /// The file count at the bottom of the conversation: jumps to the changed files.
    void FilesPillClicked(object sender, RoutedEventArgs e)
    {
        ShowPanel(true, ChangesTab);
        // Only fills an empty selection; selecting raises ChangeSelected, which loads that file's
        // diff.
        if (ChangesList.SelectedItem == null && _active?.Changes.FirstOrDefault() is { } first)
            ChangesList.SelectedItem = first;
    }

    /// The X on the panel: only the panel goes away, the pane behind it stays put.
    void ClosePanel(object sender, RoutedEventArgs e) => ShowPanel(false);

    void PanelTabChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        if (sender.SelectedItem is SelectorBarItem tab) ShowTab(tab);
    }

    /// A tool just ran: refresh changes and preview.
    void OnToolDone(SessionView view, FileChange? change, string? preview)
    {
        // Only the active session's tool results touch the panel.
        if (view != _active) return;
        SyncChanges();
        RefreshGit();
        // A preview path from the tool takes priority over the change; with auto-preview off,
        // nothing further happens for it.
        if (preview != null)
        {
            if (Prefs.Current.AutoPreview) OpenPreview(preview);
            return;
        }

        if (change == null) return;
        // Extensions are lowercased before the lookup, so ".HTML" matches ".html".
        if (Prefs.Current.AutoPreview &&
            AutoPreviewTypes.Contains(Path.GetExtension(change.Path).ToLowerInvariant()))
        {
            OpenPreview(change.Path);
            return;
        }

        // With the panel open the changed file gets selected, which shows its diff. Otherwise an
        // open preview of that same file is reloaded so it shows the new contents.
        if (SidePanel.Visibility == Visibility.Visible)
        {
            ChangesList.SelectedItem = change;
        }
        else if (_previewPath != null && SamePath(_previewPath, change.Path))
        {
            OpenPreview(change.Path);
        }
    }

    void ChangeSelected(object sender, SelectionChangedEventArgs e)
    {
        if (ChangesList.SelectedItem is not FileChange change) return;
        // Both lists feed one diff area, so picking in one clears the other. The other handler
        // then sees null and returns.
        GitList.SelectedItem = null;
        _ = ShowDiff(change);
    }

    void GitSelected(object sender, SelectionChangedEventArgs e)
    {
        if (GitList.SelectedItem is not FileChange change) return;
        ChangesList.SelectedItem = null;
        _ = ShowDiff(change);
    }

    /// Whether a path the session wrote names the file behind another spelling (slashes
    /// or a leading "./" can differ).
    static bool SameFile(string written, string absolute)
    {
        // Case-insensitive and slash-agnostic. For example, "./src/a.cs" against
        // "C:\Proj\src\A.cs" becomes "src/a.cs" and "c:/proj/src/a.cs", which matches through
        // EndsWith("/src/a.cs").
        static string Norm(string path) => path.Replace('\\', '/').ToLowerInvariant();
        var w = Norm(written);
        if (w.StartsWith("./", StringComparison.Ordinal)) w = w[2..];
        var a = Norm(absolute);
        return w == a || a.EndsWith("/" + w, StringComparison.Ordinal);
    }

    /// Fills the Git list: whatever the project has changed that the conversation did not
    /// cover (an agent that works through the shell, two sessions on one folder).
    async Task RefreshGit()
    {
        // Nothing is requested unless the Changes pane is actually on screen.
        if (_core == null || _active == null || SidePanel.Visibility != Visibility.Visible ||
            ChangesPane.Visibility != Visibility.Visible) return;
        var view = _active;
        var files = new List<FileChange>();
        var note = "";
        try
        {
            var result = await FileRequest(new { type = "git" });
            // If the user switched sessions during the request, its result belongs to the old
            // session and is dropped.
            if (view != _active) return;
            foreach (var entry in result.GetProperty("files").EnumerateArray())
            {
                var path = ServerMessage.Str(entry, "path");
                // The same file twice, when spelled two ways.
                if (view.Changes.Any(change => SameFile(change.Path, path))) continue;
                // The Git status is turned into a label through GitWords, with a default label for
                // statuses it does not list.
                files.Add(new FileChange(path, 0, 0) { Git = GitWords.GetValueOrDefault(ServerMessage.Str(entry, "status"), "修改") });
            }
            // A truncated list's note takes precedence over the not-a-repo note.
            if (Bool(result, "truncated")) note = "改动太多，只列出前 300 个。";
            else if (!Bool(result, "repo")) note = "这个文件夹不是 git 仓库，执行命令改的文件不会列在这里。";
        }
        catch (Exception error) { Log.Write("git changes not read: " + error.Message); }

        // A failed request is only logged, and any entries read before the failure are still
        // shown. The selection is matched by path because every refresh builds new FileChange
        // objects; a match raises GitSelected again and reloads that diff.
        var selected = (GitList.SelectedItem as FileChange)?.Path;
        GitList.ItemsSource = files;
        GitList.SelectedItem = files.FirstOrDefault(file => file.Path == selected);
        GitNote.Text = note;
        GitNote.Visibility = note.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
        SyncChanges();
    }

    /// <summary>
    /// _diffShown doubles as the token for the latest request, so answers for an earlier row are
    /// dropped.
    /// </summary>
    async Task ShowDiff(FileChange change)
    {
        if (_core == null || _active == null) return;
        _diffShown = change;
        DiffHeader.Visibility = Visibility.Visible;
        DiffTitle.Text = change.Name;
        DiffInfo.Text = "正在比较…";
        UndoButton.Visibility = Visibility.Collapsed;
        DiffHost.Children.Clear();
        try
        {
            // A row from the Git list (non-empty Git) is diffed against the Git version; other
            // rows are diffed against the file as it was before this conversation changed it.
            var git = change.Git.Length > 0;
            var result = git
                ? await FileRequest(new { type = "diff", path = change.Path, against = "git", lines = true })
                : await FileRequest(new { type = "diff", path = change.Path, lines = true });
            if (_diffShown != change) return;  // the user already picked another row
            var undone = Bool(result, "undone");
            UndoButton.Visibility = Bool(result, "undoable") && !undone
                ? Visibility.Visible : Visibility.Collapsed;
            // If there is no "lines" array, or it cannot be parsed, the server's "after" state is
            // used to explain why no diff is shown.
            if (result.TryGetProperty("lines", out var lines) &&
                DiffData.From(lines) is { } diff)
            {
                // Order of labels: undone first, then "no net change" when Added + Removed is 0,
                // then stats worded by the baseline used.
                DiffInfo.Text = undone ? "已撤销" :
                    diff.Added + diff.Removed == 0 ? "和改之前一样" :
                    git ? $"{diff.Stats} 行，和 git 里的版本比" :
                    $"{diff.Stats} 行，和这段对话改之前比";
                DiffHost.Children.Add(DiffView.Create(DiffHost, diff, 2, double.PositiveInfinity));
                return;
            }

            // Checked in order: missing, binary, too large; otherwise there was no earlier version
            // to compare against.
            var state = result.GetProperty("after");
            DiffInfo.Text = Bool(state, "missing") ? "文件已不存在" :
                Bool(state, "binary") ? "不是文本文件，点“预览”查看" :
                Bool(state, "tooLarge") ? "文件太大，不做对比" : "没有可以对比的旧版本";
        }
        catch (Exception error)
        {
            // An error is only shown if its row is still the one being displayed.
            if (_diffShown == change) DiffInfo.Text = error.Message;
        }
    }

    void PreviewChange(object sender, RoutedEventArgs e)
    {
        if (_diffShown is { } change) OpenPreview(change.Path);
    }

    /// Puts a file back to how it was the first time this conversation changed it, after
    /// a confirmation.
    async void UndoChange(object sender, RoutedEventArgs e)
    {
        // Needs both a displayed diff and an active session.
        if (_diffShown is not { } change || _active is not { } view) return;
        if (!await Confirm("撤销这个文件？",
            $"{change.Path} 会回到这段对话改它之前的样子。撤销前的内容会备份。", "撤销")) return;
        await Undo(view, [change.Path]);
    }

    async void UndoAll(object sender, RoutedEventArgs e)
    {
        if (_active is not { } view) return;
        // Files already undone are excluded; with none left, nothing is asked.
        var paths = view.Changes.Where(change => !change.Undone).Select(change => change.Path).ToList();
        if (paths.Count == 0) return;
        if (!await Confirm("撤销改动", $"把这个对话改过的 {paths.Count} 个文件都恢复成改动之前的样子？" +
            "它新建的文件会被删除。", "撤销")) return;
        await Undo(view, paths);
    }

    /// <summary>
    /// Works in two passes. The first request does not force; if the server reports conflicting
    /// later edits, the user is asked, and only then is it resent with force.
    /// </summary>
    async Task Undo(SessionView view, List<string> paths)
    {
        try
        {
            var result = await FileRequest(new { type = "undo", paths });
            if (result.GetProperty("conflicts").GetArrayLength() > 0)
            {
                if (!await Confirm("文件后来又被改过",
                    "Atlas 改完之后，这些文件又被改过（可能是你或别的程序）。" +
                    "仍然撤销的话，那些修改也会被还原；撤销前的内容会备份在快照文件夹里。", "仍然撤销")) return;
                result = await FileRequest(new { type = "undo", paths, force = true });
            }
            // Missing names come through as empty strings.
            var restored = result.GetProperty("restored").EnumerateArray().Select(p => p.GetString() ?? "").ToList();
            if (restored.Count > 0)
            {
                // Square brackets are swapped for parentheses so a file name cannot end the
                // bracketed note early.
                var names = string.Join(", ", restored.Select(p => p.Replace("]", ")").Replace("[", "(")));
                view.Notes.Add($"[Undone by the user: these files are back to how they were before " +
                    $"this conversation changed them, so your edits to them are gone: {names}]");
                // Named, so the conversation shows what went back and what happened to
                // the local edits.
                view.Items.Add(new NoticeItem($"已撤销：{string.Join("、", restored.Select(Path.GetFileName))}"));
                // Marks the restored paths on the session so their rows and Undo-all reflect it.
                view.MarkUndone(restored);
            }
            // Each skipped file gets its own notice with the server's reason.
            foreach (var skipped in result.GetProperty("skipped").EnumerateArray())
                view.Items.Add(new NoticeItem(
                    $"没有撤销 {Path.GetFileName(ServerMessage.Str(skipped, "path"))}：{ServerMessage.Str(skipped, "reason")}", true));

            // The shown diff is looked up again by path among the session's changes and redrawn
            // with its new state. Rows that exist only in the Git list are refreshed by RefreshGit
            // below.
            if (_diffShown is { } shown)
            {
                if (view.Changes.FirstOrDefault(change => SamePath(change.Path, shown.Path)) is { } again)
                    await ShowDiff(again);
            }
            await RefreshGit();
        }
        catch (Exception error) { ShowError(error.Message); }
    }

    /// <summary>
    /// Resets the preview pane to its placeholder: drops the current path and PDF, closes the web
    /// view and bumps _previewSeq.
    /// </summary>
    void ClearPreview()
    {
        _previewSeq++;
        _previewPath = null;
        _pdf = null;
        CloseWeb();
        PreviewHeader.Visibility = Visibility.Collapsed;
        PreviewHost.Children.Clear();
        PreviewNote("Atlas 做出网页、图片、PDF 或文档后会在这里显示。也可以在上面输入文件名，查看文件夹里的任何文件。");
        SyncPreviewBar();
    }

    /// <summary>
    /// Appends to PreviewHost without clearing it; callers clear first.
    /// </summary>
    void PreviewNote(string text) => PreviewHost.Children.Add(new TextBlock
    {
        Text = text,
        TextWrapping = TextWrapping.Wrap,
        Margin = new Thickness(16),
        FontSize = 13,
        Foreground = Theme.Brush(PreviewHost, "AtlasMuted"),
    });

    /// The preview bar: current file, the browsable files of the session, manual path.
    void SyncPreviewBar()
    {
        // Builds the list in this order: the current file first (so it sits at index 0), then
        // previewable changed files, then the session's PDFs. Add drops folders and paths that
        // SamePath treats as already listed.
        var picks = new List<string>();
        if (_previewPath is { } current) Add(current);
        if (_active is { } view)
        {
            foreach (var change in view.Changes)
            {
                var ext = Path.GetExtension(change.Path).ToLowerInvariant();
                if (PreviewTypes.Contains(ext)) Add(change.Path);
            }
            foreach (var pdf in view.SessionPdfs()) Add(pdf);
        }
        _picks = picks;

        // _picking keeps PreviewPicked from reopening a file while the list is being rebuilt.
        _picking = true;
        // Only file names are shown; the selected index maps back into _picks.
        PreviewPick.ItemsSource = picks.Select(path => Path.GetFileName(path.Replace('/', '\\'))).ToList();
        PreviewPick.SelectedIndex = _previewPath == null ? -1 : 0;
        _picking = false;
        PreviewPick.Visibility = picks.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        PreviewRefresh.Visibility = _previewPath == null ? Visibility.Collapsed : Visibility.Visible;
        SyncTranslate();

        void Add(string path)
        {
            if (!SupportedPath(path) || picks.Any(other => SamePath(other, path))) return;
            picks.Add(path);
        }
    }

    /// A path the preview bar can list: one that names a file, not a folder.
    static bool SupportedPath(string path) => Path.GetFileName(path.Replace('\\', '/').TrimEnd()).Length > 0 && !path.EndsWith('/') && !path.EndsWith('\\');

    /// The translate button: only on a research session's works; a file named
    /// foo.zh.md / foo.en.md is already a translation.
    void SyncTranslate()
    {
        // Shown only for research sessions, on .pdf/.md/.tex/.txt files that are not already .zh
        // or .en translations. For example, "paper.md" shows the button and "paper.en.md" does
        // not.
        var current = _previewPath ?? "";
        var show = _active?.Info.Profile == "research" &&
            Regex.IsMatch(current, @"\.(pdf|md|tex|txt)$", RegexOptions.IgnoreCase) &&
            !Regex.IsMatch(current, @"\.(zh|en)\.(md|tex)$", RegexOptions.IgnoreCase);
        TranslateButton.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        // Running == false is false when there is no session, so the button is disabled then.
        TranslateButton.IsEnabled = _active?.Running == false;
        ToolTipService.SetToolTip(TranslateButton, _active?.Running == true
            ? "等这一轮回答结束后再翻译"
            : current.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)
                ? "翻译成中文 PDF（保留原排版）" : "全文翻译（生成中英对照）");
    }

    void PreviewPicked(object sender, SelectionChangedEventArgs e)
    {
        // Ignores changes made while rebuilding and indexes outside _picks.
        if (_picking || PreviewPick.SelectedIndex is < 0 || PreviewPick.SelectedIndex >= _picks.Count) return;
        OpenPreview(_picks[PreviewPick.SelectedIndex]);
    }

    /// Types a file name or path anywhere in the folder and opens it.
    void PreviewOpenKeyDown(object sender, KeyRoutedEventArgs e)
    {
        var text = PreviewOpen.Text.Trim();
        // Only Enter with non-empty text opens; marking the event handled stops further key
        // handling.
        if (e.Key != VirtualKey.Enter || text.Length == 0) return;
        e.Handled = true;
        PreviewOpen.Text = "";
        OpenPreview(text);
    }

    void RefreshPreview(object sender, RoutedEventArgs e)
    {
        if (_previewPath is { } path) OpenPreview(path);
    }

    /// Asks the agent to translate the shown text: a PDF into a Chinese PDF, anything
    /// else into a side-by-side translation.
    async void TranslatePreview(object sender, RoutedEventArgs e)
    {
        // Only an idle session can be asked; the request is sent as an ordinary message.
        if (_active is not { Running: false } view || _previewPath is not { } path) return;
        var what = path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)
            ? $"把 {path} 翻译成中文，生成保留原来排版的 PDF。"
            : $"把 {path} 全文翻译成中文，生成中英对照。";
        await Send(view, what);
    }

    /// Source text; in a TeX file, double-clicking a line shows its place in the PDF.
    void ShowSource(string path, string full, string text, string ext, int? line)
    {
        // Shows the text as highlighted code in a scroller that can scroll sideways. For TeX it
        // adds double-click jumps to the PDF, and it can mark and scroll to one line.
        var code = MarkdownView.Code(PreviewHost, text, ext, 12.5);
        code.Padding = new Thickness(16, 12, 16, 16);
        var scroller = new ScrollViewer
        {
            Content = code,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollMode = ScrollMode.Auto,
        };
        PreviewHost.Children.Add(scroller);

        if (ext is ".tex" or ".ltx")
        {
            // Double-click a line: the compiled PDF asks SyncTeX where that line got
            // put, and flies there.
            PreviewInfo.Text = "双击某一行，在 PDF 里显示它的位置 · " + full;
            code.AddHandler(UIElement.DoubleTappedEvent, new DoubleTappedEventHandler((_, e) =>
            {
                var index = (int)((e.GetPosition(code).Y - code.Padding.Top) / code.LineHeight) + 1;
                _ = PdfAt(path, Math.Max(1, index));
            }), true);
        }

        if (line is not { } wanted) return;
        var lines = text.Split('\n');
        // A line outside the text gets no highlight and no scroll.
        if (wanted < 1 || wanted > lines.Length) return;
        code.TextHighlighters.Add(new TextHighlighter
        {
            Background = Theme.Brush(PreviewHost, "AtlasActive"),
            Ranges =
            {
                new()
                {
                    StartIndex = lines.Take(wanted - 1).Sum(part => part.Length + 1),
                    Length = lines[wanted - 1].Length,
                },
            },
        });
        // Scrolls after layout so LineHeight is usable, placing the marked line about three lines
        // below the top, without animation.
        scroller.Loaded += (_, _) =>
            scroller.ChangeView(null, Math.Max(0, (wanted - 4) * code.LineHeight), null, true);
    }

    /// SyncTeX: the source line a PDF point came from, opened with that line marked.
    async Task SourceAt(string pdf, int page, double x, double y)
    {
        try
        {
            // The server maps a PDF page point to a source path and line, which OpenPreview then
            // opens with that line marked. Failures are shown in the preview's info line.
            var result = await FileRequest(new { type = "synctex", pdf, page, x, y });
            var path = ServerMessage.Str(result, "path");
            var line = result.GetProperty("line").GetInt32();
            await OpenPreview(path, line: line);
        }
        catch (Exception error) { PreviewInfo.Text = error.Message; }
    }
}
