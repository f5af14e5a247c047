using System.IO;
using System.Runtime.InteropServices;
using Atlas.Desktop.I18n;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Windowing;
using WinRT.Interop;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // ── Running in the background ──────────────────────────────────────────

    /// Sets the window icon, the tray icon and system notifications, and keeps
    /// the window in the tray on close while a conversation is still running.
    void InitShell()
    {
        string icon = Path.Combine(AppContext.BaseDirectory, "Assets", "atlas.ico");
        if (File.Exists(icon))
        {
            AppWindow.SetIcon(icon);
            try
            {
                _tray = new Tray(WindowNative.GetWindowHandle(this), icon, "Atlas");
                // Tray events may arrive off the UI thread, so they are queued onto the
                // dispatcher.
                _tray.Command += command => _ui.TryEnqueue(() => TrayCommand(command));
            }
            catch (Exception error)
            {
                Log.Write($"tray failed: {error.Message}");
            }
        }
        Activated += (_, e) => _foreground = e.WindowActivationState != WindowActivationState.Deactivated;
        AppWindow.Closing += (_, e) =>
        {
            // Closing proceeds as usual on a tray exit, when there is no tray, or when nothing is
            // running. Otherwise it is cancelled, so running work is never cut off.
            if (_quitting || _tray == null || !_open.Any(v => v.Running))
            {
                return;
            }
            e.Cancel = true;
            HideToTray();
        };
        Closed += (_, _) => _tray?.Dispose();
        _toasts = Toasts.Create(Path.Combine(AppContext.BaseDirectory, "Assets", "atlas.png"));
        if (_toasts != null)
        {
            // A click selects the notification's conversation only if it is still open; a system
            // notification carries an empty id and only brings the window forward.
            _toasts.Clicked += id => _ui.TryEnqueue(() =>
            {
                BringToFront();
                if (_open.FirstOrDefault(v => v.Id == id) is { } view)
                {
                    Show(view);
                }
            });
        }
    }

    /// Sends a system notification when a turn finishes or needs an answer,
    /// naming the conversation. Nothing is sent while the user is looking at
    /// the window, since a notification there would only be noise.
    void WatchForShell(SessionView view)
    {
        view.Ended += status => _ui.TryEnqueue(() =>
        {
            string word = status == "failed" ? I.T("失败了")
                : status == "stopped" ? I.T("已经停下") : I.T("已经完成");
            Notify(view.Title, view != _active
                ? string.Format(I.T("“{0}”{1}，回来看一下。"), view.Title, word)
                : string.Format(I.T("“{0}”{1}。"), view.Title, word), view);
        });
        view.PropertyChanged += (_, e) => _ui.TryEnqueue(SyncTrayTip);
        view.Asks += ask => _ui.TryEnqueue(() => Notify(view.Title,
            ask.Plan ? string.Format(I.T("“{0}”有方案在等你确认。"), view.Title)
                     : string.Format(I.T("“{0}”需要你定夺一下。"), view.Title), view));
        view.Noticed += text => _ui.TryEnqueue(() => Notify(view.Title, text, view));
    }

    void Notify(string title, string body, SessionView? view)
    {
        // A notification is skipped when the window is focused and visible. A hidden window gets
        // one even if it was the last one focused.
        if (_toasts == null || !Prefs.Current.SystemNotify || (_foreground && !_hidden))
        {
            return;
        }
        try
        {
            _toasts.Show(title, body, view?.Id ?? "");
        }
        catch (Exception error)
        {
            // The in-app banner already said the same thing, so losing the
            // system one here is not worth stopping the app over.
            Log.Write($"notification failed: {error.Message}");
        }
    }

    void SyncTrayTip()
    {
        if (_tray is null)
        {
            return;
        }
        int running = _open.Count(v => v.Running);
        _tray.Tip = running > 0 ? $"Atlas · {running} 个对话正在工作" : "Atlas";
    }

    void TrayCommand(string command)
    {
        switch (command)
        {
            case "open":
                BringToFront();
                break;
            case "new":
                BringToFront();
                Show(null);
                break;
            case "exit":
                _quitting = true;
                Close();
                break;
        }
    }

    /// Closing the window is not ending the conversation — the backend keeps
    /// running it — so it goes to the tray instead of exiting.
    void HideToTray()
    {
        AppWindow.Hide();
        _hidden = true;
        // The tray notice is shown only once per run.
        if (_toldAboutTray)
        {
            return;
        }
        _toldAboutTray = true;
        // _foreground is cleared for this one call so the tray notice gets past the focus check in
        // Notify, then it is put back.
        bool wasForeground = _foreground;
        _foreground = false;
        Notify("Atlas 还在后台工作", "完成后会通知你。点右下角托盘里的 Atlas 图标可以打开窗口，右键可以退出。", null);
        _foreground = wasForeground;
    }

    /// Shows the window again and brings it to the front.
    void BringToFront()
    {
        AppWindow.Show();
        _hidden = false;
        Activate();
        // Activate alone may not take focus from another app, so the native call is made as well.
        SetForegroundWindow(WindowNative.GetWindowHandle(this));
    }

    /// Blinks the taskbar button — how an unfocused window asks to be looked at.
    void FlashTaskbar()
    {
        try
        {
            FlashInfo info = new()
            {
                cbSize = (uint)Marshal.SizeOf<FlashInfo>(),
                hwnd = WindowNative.GetWindowHandle(this),
                dwFlags = 15,   // caption and button, until the window comes to the front
                uCount = uint.MaxValue,
                dwTimeout = 0,
            };
            FlashWindowEx(ref info);
        }
        catch (Exception e)
        {
            Log.Write($"taskbar flash failed: {e.Message}");
        }
    }

    /// <summary>
    /// Folder keys ignore case, slash direction and a trailing slash, so the same folder always
    /// lands in one group.
    /// </summary>
    static string FolderKey(string path) => path.Replace('\\', '/').TrimEnd('/').ToLowerInvariant();

    /// Rebuilds the sidebar: open and saved conversations grouped by folder,
    /// or a flat list of matches while searching.
    void RenderSidebar()
    {
        string home = _core?.Welcome.Home ?? "";
        Dictionary<string, Group> groups = [];
        Group GroupOf(string cwd)
        {
            // A conversation with no folder groups under home, which is shown as "日常对话".
            string key = FolderKey(cwd.Length > 0 ? cwd : home);
            if (!groups.TryGetValue(key, out var group))
            {
                bool personal = key == FolderKey(home);
                string name = Path.GetFileName(cwd.Replace('/', '\\').TrimEnd('\\'));
                group = new Group(key, cwd.Length > 0 ? cwd : home, personal ? "日常对话" : name.Length > 0 ? name : cwd, personal);
                groups[key] = group;
            }
            return group;
        }
        // A running conversation owns its group's position, like a message the
        // sender just sent.
        foreach (var view in _open)
        {
            var group = GroupOf(view.Info.Cwd);
            group.Open.Add(view);
            // MaxValue sorts every group with an open conversation ahead of those that only have
            // saved ones.
            group.Latest = DateTimeOffset.MaxValue;
        }
        // A search needs at least three characters; with fewer, the tree is shown.
        bool searching = Search.Text.Trim().Length >= 3;
        foreach (var entry in _history)
        {
            // An open conversation is already listed with its group.
            if (_open.Any(v => string.Equals(v.Info.File, entry.Path, StringComparison.OrdinalIgnoreCase)))
            {
                continue;
            }
            // In a search every saved entry goes to the home group, so the matches come out as one
            // flat list.
            var group = GroupOf(searching ? "" : entry.Cwd);
            group.Saved.Add(entry);
            if (entry.UpdatedAt > group.Latest)
            {
                group.Latest = entry.UpdatedAt;
            }
        }
        Groups.Children.Clear();
        if (searching)
        {
            // A search is a different job, not a filter over the same tree.
            var matches = groups.Values.SelectMany(g => g.Saved).ToList();
            if (matches.Count == 0)
            {
                Groups.Children.Add(Hint("没有找到相关的对话"));
            }
            foreach (var entry in matches)
            {
                Groups.Children.Add(SavedRow(entry));
            }
            return;
        }
        foreach (var group in groups.Values.OrderByDescending(g => g.Latest))
        {
            // A folder first seen after the sidebar was already drawn is marked as new.
            bool created = _seenGroups.Add(group.Key) && _seenGroups.Count > groups.Count;
            Groups.Children.Add(GroupBlock(group, created));
        }
        if (groups.Count == 0)
        {
            Groups.Children.Add(Hint("还没有对话。点“新建对话”开始。"));
        }
    }
}
