using System.Collections.Specialized;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Automation.Peers;
using System.Text.Json;
using Atlas.Desktop.Rendering;
using ColorCode;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Microsoft.Win32;
using Atlas.Protocol;
using Microsoft.Windows.Storage.Pickers;
using WinRT.Interop;
using System.Linq;

namespace Atlas.Desktop;

/// <summary>
/// The main window: projects and their conversations on the left, the open
/// conversation and its team view in the middle.
/// </summary>
public sealed partial class MainWindow : Window
{
    /// <summary>A group is one project: every window open on it, then what was written before.</summary>
    private sealed class Group(string key, string cwd, string label, bool home)
    {
        public string Key { get; } = key;
        public string Cwd { get; } = cwd;
        public string Label { get; } = label;
        public bool Home { get; } = home;
        /// <summary>Windows open on this project.</summary>
        public List<SessionView> Open { get; } = new();
        /// <summary>Past conversations.</summary>
        public List<HistoryEntry> Saved { get; } = new();
        /// <summary>When the newest thing in it happened.</summary>
        public DateTimeOffset Latest { get; set; }
    }

    /// <summary>What the status strip of one view shows, kept so a redraw can change it in place.</summary>
    private sealed class StatusDom(SessionView view)
    {
        public TextBlock? Elapsed;
        public SessionView View { get; } = view;
        /// <summary>
        /// Cards are keyed by id and keep the status they were drawn with, so a redraw restyles
        /// only the cards whose status changed.
        /// </summary>
        public Dictionary<string, (Border Card, string Status)> Cards { get; } = new();
    }

    /// <summary>The controls of one member's card in the team view.</summary>
    private sealed class MemberRow
    {
        public required Border Card;
        public required Border Dot;
        public required TextBlock Copy;
        public required TextBlock Doing;
        public required StackPanel CopyLine;
        public required TextBlock CopyText;
        public required Button Merge, Stop;
    }

    private sealed class TeamDom
    {
        public required SessionView View;
        public required string Mode;
        public TextBlock? MembersHeading, BoardHeading, NoTasks;
        public Grid? Board;
        public TextBlock? MessagesHeading, NoMessages;
        public readonly StackPanel Budget = new(), Members = new() { Spacing = 6 };
        public readonly Dictionary<string, MemberRow> MemberRows = new();
        /// <summary>
        /// Indexed in the board's order: to do, in progress, done.
        /// </summary>
        public readonly StackPanel[] Columns = new StackPanel[3];
        public readonly TextBlock[] ColumnTitles = new TextBlock[3];
        /// <summary>
        /// Each task's signature and board column are kept with its card, so a redraw can tell
        /// whether that card needs to change and which column holds it.
        /// </summary>
        public readonly Dictionary<int, (Border Card, string Signature, int Column)> Tasks = new();
        public readonly StackPanel Messages = new() { Spacing = 0 };
        /// <summary>
        /// Ids already shown, so a redraw appends only new messages and never adds one twice.
        /// </summary>
        public readonly HashSet<int> MessageIds = new();
        public bool Fresh = true;

        /// <summary>Entry animation for a new row or card, on the first fill only.</summary>
        public void Anim(UIElement element)
        {
            if (Fresh) Motion.Rise(element);
        }
    }

    /// <summary>
    /// Only the active view owns the attachment strip and the composer, so changes to a background
    /// view leave them untouched.
    /// </summary>
    private void SyncIfActive(SessionView view) { if (view != _active) return; SyncAttachments(); SyncComposer(); }

    /// <summary>
    /// The result of one read, as its rows. The rows are cloned: the document
    /// behind the result is disposed when this returns, and a row that pointed
    /// into it would be unusable.
    /// </summary>
    internal static List<JsonElement> ReadItems(JsonElement result)
        => result.TryGetProperty("items", out var it) && it.ValueKind == JsonValueKind.Array
            ? it.EnumerateArray().Select(item => item.Clone()).ToList()
            : new();

    /// <summary>Adds a path without repeating one already there.</summary>
    private static void AddPick(string path, List<string> picks)
    { if (!picks.Any(known => SamePath(known, path))) picks.Add(path); }

    /// <summary>A number out of an element.</summary>
    private static double ReadNumber(string name, JsonElement at) => at.GetProperty(name).GetDouble();

    /// <summary>
    /// Appends to the existing inlines; a caller that wants a fresh line must clear it first.
    /// </summary>
    internal static void AppendRun(TextBlock line, string text, Brush brush)
        => line.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = text, Foreground = brush });

    /// <summary>
    /// The status and team caches are dropped before their renders so those rebuild every card with
    /// the new theme's brushes instead of patching cards that still hold the old ones. The team
    /// view is rebuilt only while it is shown and no single member is open; otherwise it rebuilds
    /// from null the next time it renders.
    /// </summary>
    private void OnThemeChanged(FrameworkElement sender, object args) { StyleCaptionButtons(); RenderSidebar(); SyncAttachments(); SyncWebTheme(); _statusDom = null; RenderStatus(); _teamDom = null; if (TeamShown && _member == null) RenderTeam(); _asked = null; RenderAsk(); }
    private void OnSessionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Any change to the sessions can alter both the sidebar groups and the pending ask, so
        // both are redrawn.
        RenderSidebar(); RenderAsk();
    }
    /// <summary>
    /// Flows are closed before the core is disposed, so none of them is still running against a
    /// disposed core.
    /// </summary>
    private async void OnClosed(object sender, WindowEventArgs args) { CloseFlows(); if (_core != null) await _core.DisposeAsync(); }

    /// <summary>True while a key is physically held down, for the shortcuts the key itself would eat.</summary>
    internal static bool IsKeyDown(Windows.System.VirtualKey key)
        => InputKeyboardSource.GetKeyStateForCurrentThread(key).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
}
