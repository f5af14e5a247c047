#nullable disable
#pragma warning disable CS0105, CS0108, CS0162, CS0219, CS0414, CS0649, CS1573, CA1416, IDE0060, WMC9999
namespace Atlas.Desktop {
    /// <summary>
    /// MainWindow
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    public sealed partial class MainWindow : global::Microsoft.UI.Xaml.Window, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target) {
            switch(connectionId)
            {
            case 2:
                this.FontHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.UserControl>(target);
                break;
            case 3:
                this.Root = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 12:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element12).Click += this.ToggleTool;
                }
                break;
            case 23:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element23).Click += this.PreviewTool;
                }
                break;
            case 35:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element35).Click += this.OpenSubtask;
                }
                break;
            case 36:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element36).Click += this.StopSubtask;
                }
                break;
            case 38:
                {
                    global::Microsoft.UI.Xaml.Controls.StackPanel element38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)element38).PointerEntered += this.RowEntered;
                    ((global::Microsoft.UI.Xaml.UIElement)element38).PointerExited += this.RowExited;
                }
                break;
            case 40:
                {
                    global::Microsoft.UI.Xaml.Controls.StackPanel element40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element40).Loaded += this.DotsLoaded;
                }
                break;
            case 44:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element44).Click += this.CopyMessage;
                }
                break;
            case 45:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element45).Click += this.RegenerateClicked;
                }
                break;
            case 49:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element49).Click += this.ErrorSettings;
                }
                break;
            case 50:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element50).Click += this.ErrorCompact;
                }
                break;
            case 51:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element51).Click += this.RegenerateClicked;
                }
                break;
            case 52:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element52).Click += this.ToggleThinking;
                }
                break;
            case 55:
                {
                    global::Microsoft.UI.Xaml.Controls.FontIcon element55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    ((global::Microsoft.UI.Xaml.FrameworkElement)element55).Loaded += this.ChevronLoaded;
                }
                break;
            case 57:
                {
                    global::Microsoft.UI.Xaml.Controls.Grid element57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)element57).PointerEntered += this.RowEntered;
                    ((global::Microsoft.UI.Xaml.UIElement)element57).PointerExited += this.RowExited;
                }
                break;
            case 65:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element65).Click += this.CopyMessage;
                }
                break;
            case 66:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element66).Click += this.EditMessage;
                }
                break;
            case 67:
                this.SidebarColumn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(target);
                break;
            case 68:
                this.ContentBack = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 69:
                this.SidebarBack = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 70:
                this.TitleBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 71:
                this.SidebarPanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 72:
                this.Welcome = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 73:
                this.Conversation = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 74:
                {
                    this.SidebarExpand = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SidebarExpand).Click += this.ExpandSidebar;
                }
                break;
            case 75:
                this.SettingsHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 76:
                this.UsageHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 77:
                this.FirstRun = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 78:
                this.UpdateBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 79:
                this.ErrorBar = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 80:
                this.FirstRunHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 81:
                this.PanelColumn = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(target);
                break;
            case 82:
                this.ChatHeader = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 83:
                {
                    this.Messages = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                    global::Microsoft.UI.Xaml.Controls.ListViewBase element83 = (global::Microsoft.UI.Xaml.Controls.ListViewBase)this.Messages;
                    element83.ContainerContentChanging += this.MessageShown;
                }
                break;
            case 84:
                this.EmptyHint = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 85:
                this.SidePanel = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 86:
                this.PanelSplitter = global::WinRT.CastExtensions.As<global::Atlas.Desktop.Rendering.SplitterBar>(target);
                break;
            case 87:
                this.ChangesPane = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 88:
                this.PreviewPane = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 89:
                this.StatusPane = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 90:
                this.SubtasksPane = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 91:
                this.TeamPane = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 92:
                this.TeamListScroll = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 93:
                this.MemberDetail = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 94:
                this.MemberItems = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                break;
            case 95:
                {
                    this.MemberInput = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)this.MemberInput).KeyDown += this.MemberInputKeyDown;
                }
                break;
            case 96:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element96).Click += this.SendToMember;
                }
                break;
            case 99:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element99 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element99).Click += this.TeamBack;
                }
                break;
            case 100:
                this.MemberState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 101:
                this.MemberCopy = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 102:
                this.MemberCopyText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 103:
                {
                    this.MemberMerge = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.MemberMerge).Click += this.MergeShownMember;
                }
                break;
            case 104:
                this.MemberTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 105:
                {
                    this.MemberStop = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.MemberStop).Click += this.StopShownMember;
                }
                break;
            case 106:
                this.TeamList = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 107:
                this.SubtaskListScroll = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 108:
                this.SubtaskDetail = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 109:
                this.SubtaskItems = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                break;
            case 112:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element112 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element112).Click += this.SubtasksBack;
                }
                break;
            case 113:
                this.SubtaskState = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 114:
                this.SubtaskTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 115:
                {
                    this.SubtaskStop = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SubtaskStop).Click += this.StopShownSubtask;
                }
                break;
            case 116:
                this.SubtaskList = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 117:
                this.StatusBody = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 118:
                this.PreviewHeader = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 119:
                this.PreviewHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 120:
                this.PdfTools = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 121:
                this.DeckTools = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 122:
                {
                    this.OpenInBrowser = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.OpenInBrowser).Click += this.OpenPageInBrowser;
                }
                break;
            case 123:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element123 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element123).Click += this.OpenExternally;
                }
                break;
            case 124:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element124 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element124).Click += this.ExportSlidesPdf;
                }
                break;
            case 125:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element125 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element125).Click += this.ExportSlidesPptx;
                }
                break;
            case 126:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element126 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element126).Click += this.ZoomOut;
                }
                break;
            case 127:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element127 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element127).Click += this.ZoomIn;
                }
                break;
            case 128:
                this.PreviewTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 129:
                this.PreviewInfo = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 130:
                {
                    this.PreviewPick = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.PreviewPick).SelectionChanged += this.PreviewPicked;
                }
                break;
            case 131:
                {
                    this.PreviewOpen = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)this.PreviewOpen).KeyDown += this.PreviewOpenKeyDown;
                }
                break;
            case 132:
                {
                    this.PreviewRefresh = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.PreviewRefresh).Click += this.RefreshPreview;
                }
                break;
            case 133:
                {
                    this.TranslateButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TranslateButton).Click += this.TranslatePreview;
                }
                break;
            case 134:
                this.DiffHeader = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 135:
                this.DiffHost = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 136:
                {
                    this.PreviewChangeButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.PreviewChangeButton).Click += this.PreviewChange;
                }
                break;
            case 137:
                {
                    this.UndoButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.UndoButton).Click += this.UndoChange;
                }
                break;
            case 138:
                this.DiffTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 139:
                this.DiffInfo = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 140:
                this.ChangesEmpty = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 141:
                this.ChangesHead = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 142:
                {
                    this.ChangesList = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.ChangesList).SelectionChanged += this.ChangeSelected;
                }
                break;
            case 143:
                this.GitHead = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 144:
                {
                    this.GitList = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.GitList).SelectionChanged += this.GitSelected;
                }
                break;
            case 145:
                this.GitNote = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 146:
                {
                    this.UndoAllButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.UndoAllButton).Click += this.UndoAll;
                }
                break;
            case 147:
                {
                    this.PanelTabs = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBar>(target);
                    this.PanelTabs.SelectionChanged += this.PanelTabChanged;
                }
                break;
            case 148:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element148 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element148).Click += this.ClosePanel;
                }
                break;
            case 149:
                this.ChangesTab = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(target);
                break;
            case 150:
                this.PreviewTab = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(target);
                break;
            case 151:
                this.StatusTab = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(target);
                break;
            case 152:
                this.SubtasksTab = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(target);
                break;
            case 153:
                this.TeamTab = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(target);
                break;
            case 154:
                this.AskCard = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 155:
                this.Composer = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 156:
                this.FullAccessNote = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 157:
                this.UsageText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 158:
                this.HintsScroll = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 159:
                this.ChipsScroll = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                break;
            case 160:
                {
                    this.Input = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)this.Input).PreviewKeyDown += this.InputKeyDown;
                    this.Input.TextChanged += this.InputChanged;
                    this.Input.Paste += this.InputPaste;
                    global::Microsoft.UI.Xaml.Controls.Control element160 = (global::Microsoft.UI.Xaml.Controls.Control)this.Input;
                    element160.GotFocus += this.ComposerFocus;
                    element160.LostFocus += this.ComposerFocus;
                }
                break;
            case 161:
                {
                    this.AttachButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.AttachButton).Click += this.AttachClicked;
                }
                break;
            case 162:
                {
                    this.ModeBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.ModeBox).SelectionChanged += this.ModeChanged;
                }
                break;
            case 163:
                {
                    this.ModelBox = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.ModelBox).SelectionChanged += this.ModelChanged;
                }
                break;
            case 164:
                {
                    this.QueueButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.QueueButton).Click += this.QueueClicked;
                }
                break;
            case 165:
                {
                    this.StopButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.StopButton).Click += this.StopClicked;
                }
                break;
            case 166:
                {
                    this.SendButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SendButton).Click += this.SendClicked;
                }
                break;
            case 167:
                this.SendIcon = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                break;
            case 168:
                this.Chips = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 169:
                this.Hints = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 170:
                this.QuickStarts = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 173:
                this.LocalBadge = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                break;
            case 174:
                this.MoreButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                break;
            case 175:
                {
                    this.PanelToggle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.PanelToggle).Click += this.PanelToggled;
                }
                break;
            case 176:
                {
                    this.FlowItem = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    this.FlowItem.Click += this.OpenFlowFromMenu;
                }
                break;
            case 177:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element177 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    element177.Click += this.StartRename;
                }
                break;
            case 178:
                {
                    this.LocalOnlyItem = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    this.LocalOnlyItem.Click += this.ToggleLocalOnly;
                }
                break;
            case 179:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element179 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    element179.Click += this.ExportMarkdown;
                }
                break;
            case 180:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element180 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    element180.Click += this.ExportHtml;
                }
                break;
            case 181:
                {
                    global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem element181 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(target);
                    element181.Click += this.CopyConversation;
                }
                break;
            case 182:
                {
                    this.FilesPill = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.FilesPill).Click += this.FilesPillClicked;
                }
                break;
            case 183:
                {
                    this.TeamPill = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.TeamPill).Click += this.TeamPillClicked;
                }
                break;
            case 184:
                this.TeamPillText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 185:
                this.FilesPillText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 186:
                {
                    this.ChatTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)this.ChatTitle).DoubleTapped += this.TitleDoubleTapped;
                }
                break;
            case 187:
                {
                    this.ChatTitleEdit = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    ((global::Microsoft.UI.Xaml.UIElement)this.ChatTitleEdit).KeyDown += this.RenameKeyDown;
                    ((global::Microsoft.UI.Xaml.UIElement)this.ChatTitleEdit).LostFocus += this.RenameLostFocus;
                }
                break;
            case 188:
                this.ChatSubtitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 189:
                this.WelcomeBody = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 190:
                this.WelcomeTitle = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 191:
                this.WelcomeText = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 192:
                this.WelcomeInfo = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                break;
            case 193:
                this.StartCards = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            case 194:
                {
                    this.StartFolder = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.StartFolder).Click += this.StartInFolder;
                }
                break;
            case 195:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element195 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element195).Click += this.StartResearch;
                }
                break;
            case 196:
                {
                    global::Microsoft.UI.Xaml.Controls.Button element196 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)element196).Click += this.StartAssistant;
                }
                break;
            case 197:
                {
                    this.NewChatButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.NewChatButton).Click += this.NewChat;
                }
                break;
            case 198:
                {
                    this.SettingsButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SettingsButton).Click += this.OpenSettings;
                }
                break;
            case 199:
                {
                    this.UsageButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.UsageButton).Click += this.OpenUsage;
                }
                break;
            case 200:
                {
                    this.SidebarCollapse = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    ((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)this.SidebarCollapse).Click += this.CollapseSidebar;
                }
                break;
            case 201:
                this.Groups = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 202:
                {
                    this.Search = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    this.Search.TextChanged += this.SearchChanged;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
