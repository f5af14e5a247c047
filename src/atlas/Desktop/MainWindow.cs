/*
 * Holds the sidebar's shared state and a few helpers: preset tables (research starter prompts,
 * built-in commands, board columns, permission modes), file-extension sets, layout flags and
 * constants, and fields for preview, panel, tray, status and team views. It also declares three
 * user32 imports and copies text to the clipboard. Hovering a history row works in two steps:
 * RowEntered passes the row to ActionsOf, which finds the child tagged "actions", and RowEntered
 * then makes that strip fully opaque.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Atlas.Desktop;

/// <summary>Drawing and row behaviour for the sidebar.</summary>
public sealed partial class MainWindow
{
    /// <summary>
    /// Each entry is a label, an icon glyph and the prompt text, in display order; there are seven
    /// entries.
    /// </summary>
    private static readonly (string Label, string Glyph, string Text)[] ResearchStarts =
    [
        ("找文献", "\uE721", "帮我找这个方向近几年最重要的论文，列出每篇的要点和引用数。"),
        ("读一篇论文", "\uE736", "帮我读这个文件夹里的论文，总结问题、方法、结论和不足。"),
        ("写综述", "\uE70F", "根据文件夹里的论文写一份文献综述，按主题分节，附参考文献。"),
        ("核对引用", "\uE73E", "检查我的论文里的参考文献是否真实存在、格式是否一致。"),
        ("翻译论文", "\uE8C1", "把这篇论文翻译成中文，保留公式和图表编号。"),
        ("分析数据", "\uE9D9", "帮我分析文件夹里的实验数据，做统计检验并画图。"),
        ("编译论文", "\uE7C3", "编译这个 LaTeX 项目，修好报错，再检查一遍格式。"),
    ];
    /// <summary>
    /// 20971520 bytes is 20 × 1024 × 1024, which is 20 MiB.
    /// </summary>
    private const long MaxAttachment = 20971520L;
    /// <summary>
    /// Pairs of a command name and its description.
    /// </summary>
    private static readonly (string, string)[] BuiltInCommands =
    [
        ("new", "在同一个文件夹开一个新对话"),
        ("compact", "压缩上下文，腾出空间"),
        ("learn", "复盘这次对话，记下以后用得上的"),
    ];
    private bool _blindShown;
    private const double NarrowWindow = 1000d;
    private const double ConversationRoom = 380d;
    private const double SidebarWidth = 272d;
    private bool _narrow;
    private bool _composerNarrow;
    private bool _sidebarStepped;
    private double? _panelWidth;
    /// <summary>
    /// The extensions are lowercase and include the dot. Sets built this way compare strings
    /// case-sensitively, so a lookup must pass a lowercased extension with its dot.
    /// </summary>
    private static readonly HashSet<string> ImageTypes = [".png", ".jpg", ".jpeg", ".gif", ".bmp", ".webp", ".ico"];
    private static readonly HashSet<string> PageTypes = [".html", ".htm", ".svg", ".ipynb", ".docx", ".pptx", ".xlsx"];
    /// <summary>
    /// Unlike ImageTypes, this set has no ".webp" or ".ico".
    /// </summary>
    private static readonly HashSet<string> PreviewTypes =
        [".pdf", ".md", ".tex", ".txt", ".csv", ".png", ".jpg", ".jpeg", ".gif", ".svg", ".html", ".htm", ".ipynb", ".docx", ".pptx", ".xlsx"];
    /// <summary>
    /// Both "added" and "untracked" map to the same label. Keys are matched case-sensitively.
    /// </summary>
    private static readonly Dictionary<string, string> GitWords = new()
    {
        ["added"] = "新建", ["untracked"] = "新建", ["modified"] = "修改", ["deleted"] = "删除", ["renamed"] = "重命名",
    };
    /// <summary>
    /// Every extension here is also in PreviewTypes.
    /// </summary>
    private static readonly HashSet<string> AutoPreviewTypes = [".pdf", ".md", ".html", ".htm", ".svg", ".png", ".jpg", ".jpeg", ".gif"];
    private FileChange _diffShown;
    private string _previewPath;
    private Atlas.Desktop.Rendering.PdfView _pdf;
    private int _previewSeq;
    private bool _picking;
    private int _filesPillCount;
    private SessionView _filesPillView;
    private bool _panelClosing;
    private int _panelMotion;
    private SelectorBarItem _shownTab;
    private Atlas.Desktop.Settings.SettingsPage _settings;
    private Atlas.Desktop.Settings.UsagePage _usage;
    private bool _needsSetup;
    private Tray _tray;
    private bool _quitting;
    private bool _hidden;
    private bool _toldAboutTray;
    private Toasts _toasts;
    private StatusDom _statusDom;
    private bool _statusQueued;
    private int _statusTicks;
    private SubtaskRow _subtask;
    private int _subtaskLoad;
    private string _member;
    private int _memberLoad;
    /// <summary>
    /// Each column groups several status strings. For example, "pending" and "blocked" both fall
    /// into the first column.
    /// </summary>
    private static readonly (string Label, string[] Statuses)[] Columns =
    [
        ("待办", ["pending", "blocked"]),
        ("进行中", ["in_progress", "review"]),
        ("完成", ["done"]),
    ];
    private bool _teamRenderQueued;
    private TeamDom _teamDom;
    /// <summary>
    /// U+00A0 is a non-breaking space.
    /// </summary>
    private const char Nb = '\u00A0';
    private DispatcherTimer _updateTimer;
    private bool _updating;
    private WebView2 _web;
    private string _pageUrl;
    /// <summary>
    /// Pairs of a mode identifier and its label, in display order; there are five entries.
    /// </summary>
    private static readonly (string Mode, string Label)[] Modes =
    [
        ("default", "每步确认"),
        ("acceptEdits", "自动改文件"),
        ("auto", "模型审批"),
        ("plan", "先出方案"),
        ("bypass", "完全访问"),
    ];
    /// <summary>
    /// Readonly, so it can only be assigned during construction.
    /// </summary>
    private readonly DispatcherQueue _ui;
    private string _defaultModel;
    private bool _syncing;
    private string _reopening;
    private CancellationTokenSource _searchDelay;

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern bool SetForegroundWindow(nint hwnd);

    /// <summary>
    /// The struct is passed by reference, so FlashInfo's layout must match the native FLASHWINFO
    /// structure.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "FlashWindowEx")]
    private static extern bool FlashWindowEx(ref FlashInfo info);

    /// <summary>
    /// Returns the window's DPI, where 96 means 100% scaling.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
    private static extern uint GetDpiForWindow(nint hwnd);

    private static void CopyText(string text)
    {
        // The package holds only plain text, and setting it replaces whatever the clipboard held
        // before.
        var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
        package.SetText(text);
        Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(package);
    }

    /// <summary>The strip of actions a history row hides until hovered.</summary>
    private static FrameworkElement? ActionsOf(object row)
    {
        // Any sender that is not a Panel yields null. Only a Tag that is exactly the string
        // "actions" matches; a Tag of another type becomes null through the cast and is skipped.
        if (row is not Panel panel) return null;
        return panel.Children.OfType<FrameworkElement>().FirstOrDefault(child => child.Tag as string == "actions");
    }

    /// <summary>Shows the row's action strip once the pointer is over it.</summary>
    private void RowEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Rows without a tagged strip are left unchanged.
        var actions = ActionsOf(sender);
        if (actions is not null) actions.Opacity = 1;
    }
}
