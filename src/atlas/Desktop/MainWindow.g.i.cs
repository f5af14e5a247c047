#nullable disable
#pragma warning disable CS0105, CS0108, CS0162, CS0219, CS0414, CS0649, CS1573, CA1416, IDE0060, WMC9999
// Written by hand in place of the XAML compiler's output (it does not run on Linux): the named elements that
// MainWindow.g.cs connects, and InitializeComponent, which builds the window in code (MainWindow.Layout.cs).
namespace Atlas.Desktop {
    partial class MainWindow : global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        private global::Atlas.Desktop.Rendering.SplitterBar PanelSplitter;
        private global::Microsoft.UI.Xaml.Controls.Border AskCard;
        private global::Microsoft.UI.Xaml.Controls.Border Composer;
        private global::Microsoft.UI.Xaml.Controls.Border ContentBack;
        private global::Microsoft.UI.Xaml.Controls.Border FirstRunHost;
        private global::Microsoft.UI.Xaml.Controls.Border LocalBadge;
        private global::Microsoft.UI.Xaml.Controls.Border MemberCopy;
        private global::Microsoft.UI.Xaml.Controls.Border SidebarBack;
        private global::Microsoft.UI.Xaml.Controls.Button AttachButton;
        private global::Microsoft.UI.Xaml.Controls.Button FilesPill;
        private global::Microsoft.UI.Xaml.Controls.Button MemberMerge;
        private global::Microsoft.UI.Xaml.Controls.Button MemberStop;
        private global::Microsoft.UI.Xaml.Controls.Button MoreButton;
        private global::Microsoft.UI.Xaml.Controls.Button NewChatButton;
        private global::Microsoft.UI.Xaml.Controls.Button OpenInBrowser;
        private global::Microsoft.UI.Xaml.Controls.Button PanelToggle;
        private global::Microsoft.UI.Xaml.Controls.Button PreviewChangeButton;
        private global::Microsoft.UI.Xaml.Controls.Button PreviewRefresh;
        private global::Microsoft.UI.Xaml.Controls.Button QueueButton;
        private global::Microsoft.UI.Xaml.Controls.Button SendButton;
        private global::Microsoft.UI.Xaml.Controls.Button SettingsButton;
        private global::Microsoft.UI.Xaml.Controls.Button SidebarCollapse;
        private global::Microsoft.UI.Xaml.Controls.Button SidebarExpand;
        private global::Microsoft.UI.Xaml.Controls.Button StartFolder;
        private global::Microsoft.UI.Xaml.Controls.Button StopButton;
        private global::Microsoft.UI.Xaml.Controls.Button SubtaskStop;
        private global::Microsoft.UI.Xaml.Controls.Button TeamPill;
        private global::Microsoft.UI.Xaml.Controls.Button TranslateButton;
        private global::Microsoft.UI.Xaml.Controls.Button UndoAllButton;
        private global::Microsoft.UI.Xaml.Controls.Button UndoButton;
        private global::Microsoft.UI.Xaml.Controls.Button UsageButton;
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition PanelColumn;
        private global::Microsoft.UI.Xaml.Controls.ColumnDefinition SidebarColumn;
        private global::Microsoft.UI.Xaml.Controls.ComboBox ModeBox;
        private global::Microsoft.UI.Xaml.Controls.ComboBox ModelBox;
        private global::Microsoft.UI.Xaml.Controls.ComboBox PreviewPick;
        private global::Microsoft.UI.Xaml.Controls.FontIcon SendIcon;
        private global::Microsoft.UI.Xaml.Controls.Grid ChangesHead;
        private global::Microsoft.UI.Xaml.Controls.Grid ChangesPane;
        private global::Microsoft.UI.Xaml.Controls.Grid ChatHeader;
        private global::Microsoft.UI.Xaml.Controls.Grid Conversation;
        private global::Microsoft.UI.Xaml.Controls.Grid DiffHeader;
        private global::Microsoft.UI.Xaml.Controls.Grid DiffHost;
        private global::Microsoft.UI.Xaml.Controls.Grid MemberDetail;
        private global::Microsoft.UI.Xaml.Controls.Grid PreviewHeader;
        private global::Microsoft.UI.Xaml.Controls.Grid PreviewHost;
        private global::Microsoft.UI.Xaml.Controls.Grid PreviewPane;
        private global::Microsoft.UI.Xaml.Controls.Grid Root;
        private global::Microsoft.UI.Xaml.Controls.Grid SettingsHost;
        private global::Microsoft.UI.Xaml.Controls.Grid SidePanel;
        private global::Microsoft.UI.Xaml.Controls.Grid SidebarPanel;
        private global::Microsoft.UI.Xaml.Controls.Grid StartCards;
        private global::Microsoft.UI.Xaml.Controls.Grid SubtaskDetail;
        private global::Microsoft.UI.Xaml.Controls.Grid SubtasksPane;
        private global::Microsoft.UI.Xaml.Controls.Grid TeamPane;
        private global::Microsoft.UI.Xaml.Controls.Grid TitleBar;
        private global::Microsoft.UI.Xaml.Controls.Grid UsageHost;
        private global::Microsoft.UI.Xaml.Controls.InfoBar ErrorBar;
        private global::Microsoft.UI.Xaml.Controls.InfoBar UpdateBar;
        private global::Microsoft.UI.Xaml.Controls.InfoBar WelcomeInfo;
        private global::Microsoft.UI.Xaml.Controls.ListView ChangesList;
        private global::Microsoft.UI.Xaml.Controls.ListView GitList;
        private global::Microsoft.UI.Xaml.Controls.ListView MemberItems;
        private global::Microsoft.UI.Xaml.Controls.ListView Messages;
        private global::Microsoft.UI.Xaml.Controls.ListView SubtaskItems;
        private global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem FlowItem;
        private global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem LocalOnlyItem;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer ChipsScroll;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer FirstRun;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer HintsScroll;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer StatusPane;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer SubtaskListScroll;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer TeamListScroll;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer Welcome;
        private global::Microsoft.UI.Xaml.Controls.SelectorBar PanelTabs;
        private global::Microsoft.UI.Xaml.Controls.SelectorBarItem ChangesTab;
        private global::Microsoft.UI.Xaml.Controls.SelectorBarItem PreviewTab;
        private global::Microsoft.UI.Xaml.Controls.SelectorBarItem StatusTab;
        private global::Microsoft.UI.Xaml.Controls.SelectorBarItem SubtasksTab;
        private global::Microsoft.UI.Xaml.Controls.SelectorBarItem TeamTab;
        private global::Microsoft.UI.Xaml.Controls.StackPanel Chips;
        private global::Microsoft.UI.Xaml.Controls.StackPanel DeckTools;
        private global::Microsoft.UI.Xaml.Controls.StackPanel EmptyHint;
        private global::Microsoft.UI.Xaml.Controls.StackPanel Groups;
        private global::Microsoft.UI.Xaml.Controls.StackPanel Hints;
        private global::Microsoft.UI.Xaml.Controls.StackPanel PdfTools;
        private global::Microsoft.UI.Xaml.Controls.StackPanel QuickStarts;
        private global::Microsoft.UI.Xaml.Controls.StackPanel StatusBody;
        private global::Microsoft.UI.Xaml.Controls.StackPanel SubtaskList;
        private global::Microsoft.UI.Xaml.Controls.StackPanel TeamList;
        private global::Microsoft.UI.Xaml.Controls.StackPanel WelcomeBody;
        private global::Microsoft.UI.Xaml.Controls.TextBlock ChangesEmpty;
        private global::Microsoft.UI.Xaml.Controls.TextBlock ChatSubtitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock ChatTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock DiffInfo;
        private global::Microsoft.UI.Xaml.Controls.TextBlock DiffTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock FilesPillText;
        private global::Microsoft.UI.Xaml.Controls.TextBlock FullAccessNote;
        private global::Microsoft.UI.Xaml.Controls.TextBlock GitHead;
        private global::Microsoft.UI.Xaml.Controls.TextBlock GitNote;
        private global::Microsoft.UI.Xaml.Controls.TextBlock MemberCopyText;
        private global::Microsoft.UI.Xaml.Controls.TextBlock MemberState;
        private global::Microsoft.UI.Xaml.Controls.TextBlock MemberTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock PreviewInfo;
        private global::Microsoft.UI.Xaml.Controls.TextBlock PreviewTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock SubtaskState;
        private global::Microsoft.UI.Xaml.Controls.TextBlock SubtaskTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBlock TeamPillText;
        private global::Microsoft.UI.Xaml.Controls.TextBlock UsageText;
        private global::Microsoft.UI.Xaml.Controls.TextBlock WelcomeText;
        private global::Microsoft.UI.Xaml.Controls.TextBlock WelcomeTitle;
        private global::Microsoft.UI.Xaml.Controls.TextBox ChatTitleEdit;
        private global::Microsoft.UI.Xaml.Controls.TextBox Input;
        private global::Microsoft.UI.Xaml.Controls.TextBox MemberInput;
        private global::Microsoft.UI.Xaml.Controls.TextBox PreviewOpen;
        private global::Microsoft.UI.Xaml.Controls.TextBox Search;
        private global::Microsoft.UI.Xaml.Controls.UserControl FontHost;
        private bool _contentLoaded;

        /// <summary>
        /// Builds the window's element tree in code, as the window's markup would, and hands each element to
        /// <see cref="Connect"/> under the markup's connection id, which names it and wires its handlers.
        /// </summary>
        public void InitializeComponent() {
            if (_contentLoaded) return;
            BuildWindow();
            _contentLoaded = true;
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target) => null;
    }
}
