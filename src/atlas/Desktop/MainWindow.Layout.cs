using Atlas.Desktop.Rendering;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Atlas.Desktop;

/// <summary>
/// The window's layout in its plainest form, in place of its markup (the XAML compiler does not run on
/// Linux): the sidebar of conversations; the conversation (header, transcript, composer), or the welcome,
/// first-run, settings and usage pages in its place; and the side panel with its five tabs. Each element
/// the code uses carries the name "c" + its connection id in <see cref="Connect"/>, which names it and
/// wires its handlers; the transcript rows do the same when a row is first shown, the subtask rows when first
/// laid out.
/// </summary>
public sealed partial class MainWindow
{
    // Row roots whose parts are already connected; recycled rows keep theirs.
    private readonly HashSet<FrameworkElement> _wiredRows = new();

    private void BuildWindow()
    {
        var host = (UserControl)XamlReader.Load(WindowMarkup);
        Content = host;
        Connect(2, host);
        Connect(3, host.FindName("c3"));
        for (var id = 67; id <= 202; id++)
            if (host.FindName("c" + id) is { } element) Connect(id, element);

        var splitter = new SplitterBar();
        ((Grid)host.FindName("PanelSplitterHost")).Children.Add(splitter);
        Connect(86, splitter);

        // The "more" menu of the conversation header.
        var more = new MenuFlyout();
        foreach (var (id, text) in new[] { (176, "工作流程图"), (177, "重命名"), (178, "只用本地模型"), (179, "导出 Markdown"), (180, "导出网页"), (181, "复制整段对话") })
        {
            var item = new MenuFlyoutItem { Text = text };
            Connect(id, item);
            more.Items.Add(item);
        }
        MoreButton.Flyout = more;

        Root.Resources["SubtaskTemplate"] = CreateSubtaskRowTemplate();
        WireSubtaskRows(SubtaskList);
        var rows = new ChatTemplateSelector
        {
            User = Template(UserRow),
            Assistant = Template(AssistantRow),
            Tool = CreateToolItemTemplate(),
            Notice = Template(NoticeRow),
        };
        foreach (var list in new[] { Messages, SubtaskItems, MemberItems })
        {
            list.ItemTemplateSelector = rows;
            list.ContainerContentChanging += WireRow;
        }
        ChangesList.ItemTemplate = GitList.ItemTemplate = Template(FileRow);
    }

    private static DataTemplate Template(string content) => (DataTemplate)XamlReader.Load(
        "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">"
        + content + "</DataTemplate>");

    /// <summary>A transcript row's parts, connected once per row: its buttons' handlers, the user message's
    /// bindings, and the Markdown view of a reply.</summary>
    private void WireRow(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        if (args.InRecycleQueue || args.ItemContainer.ContentTemplateRoot is not FrameworkElement row || !_wiredRows.Add(row)) return;
        for (var id = 12; id <= 66; id++)
            if (row.FindName("c" + id) is { } part) Connect(id, part);
        // A tool card lists its subtasks with the subtask row template.
        if (args.Item is ToolItem && row is StackPanel { Children: [ItemsControl subtasks, ..] } card)
        {
            subtasks.ItemTemplate = (DataTemplate)Root.Resources["SubtaskTemplate"];
            WireSubtaskRows(card);
        }
        if (row.FindName("UserActions") is StackPanel actions)
            BindUserMessage(actions, (Border)row.FindName("UserBubble"), (ItemsControl)row.FindName("UserFiles"), (TextBlock)row.FindName("UserText"));
        if (row.FindName("ReplyBody") is Grid body)
        {
            var markdown = new MarkdownView();
            markdown.SetBinding(MarkdownView.TextProperty, new Binding { Path = new PropertyPath(nameof(AssistantItem.Text)), Mode = BindingMode.OneWay });
            body.Children.Add(markdown);
        }
    }

    /// <summary>Subtask rows stand in plain ItemsControls (the side panel's list, a tool card's subtasks), which
    /// tell of no row they make: after each layout pass, each row laid out since is connected once (open and
    /// stop), and its Tag marks it.</summary>
    private void WireSubtaskRows(Panel host) => host.LayoutUpdated += (_, _) =>
    {
        foreach (var list in host.Children.OfType<ItemsControl>())
            for (var i = 0; i < list.Items.Count; i++)
                if (list.ContainerFromIndex(i) is DependencyObject box && VisualTreeHelper.GetChildrenCount(box) > 0
                    && VisualTreeHelper.GetChild(box, 0) is FrameworkElement { Tag: null } row)
                {
                    row.Tag = nameof(SubtaskRow);
                    for (var id = 35; id <= 36; id++)
                        if (row.FindName("c" + id) is { } part) Connect(id, part);
                }
    };

    private const string UserRow = """
        <StackPanel x:Name="c57" HorizontalAlignment="Right" Spacing="4" Padding="0,8,0,4">
            <ItemsControl x:Name="UserFiles" HorizontalAlignment="Right"/>
            <Border x:Name="UserBubble" HorizontalAlignment="Right" CornerRadius="16" Padding="14,9" Background="{ThemeResource AtlasAccentSoft}">
                <TextBlock x:Name="UserText" TextWrapping="Wrap" IsTextSelectionEnabled="True"/>
            </Border>
            <StackPanel x:Name="UserActions" Tag="actions" Opacity="0" Orientation="Horizontal" HorizontalAlignment="Right" Spacing="2">
                <Button x:Name="c65" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="复制"><FontIcon Glyph="&#xE8C8;" FontSize="12"/></Button>
                <Button x:Name="c66" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="修改后重新发送"><FontIcon Glyph="&#xE70F;" FontSize="12"/></Button>
            </StackPanel>
        </StackPanel>
        """;

    private const string AssistantRow = """
        <StackPanel x:Name="c38" Spacing="6" Padding="0,8,0,4">
            <StackPanel Visibility="{Binding ThinkingVisibility}" Spacing="4">
                <Button x:Name="c52" Style="{StaticResource GhostButton}">
                    <StackPanel Orientation="Horizontal" Spacing="6">
                        <FontIcon x:Name="c55" Glyph="&#xE76C;" FontSize="10"/>
                        <TextBlock Text="思考过程" FontSize="12.5"/>
                    </StackPanel>
                </Button>
                <TextBlock Text="{Binding Thinking}" Visibility="{Binding ThinkingBodyVisibility}" TextWrapping="Wrap" FontSize="13" Foreground="{ThemeResource AtlasMuted}"/>
            </StackPanel>
            <StackPanel x:Name="c40" Orientation="Horizontal" Spacing="5" Visibility="{Binding LiveVisibility}">
                <Ellipse Width="6" Height="6" Fill="{ThemeResource AtlasMuted}"/>
                <Ellipse Width="6" Height="6" Fill="{ThemeResource AtlasMuted}"/>
                <Ellipse Width="6" Height="6" Fill="{ThemeResource AtlasMuted}"/>
            </StackPanel>
            <Grid x:Name="ReplyBody" Visibility="{Binding TextVisibility}"/>
            <Border Visibility="{Binding ErrorVisibility}" CornerRadius="10" Padding="12,10" Background="{ThemeResource AtlasDangerSoft}">
                <StackPanel Spacing="4">
                    <TextBlock Text="{Binding ErrorTitle}" FontWeight="SemiBold" Foreground="{ThemeResource AtlasDanger}"/>
                    <TextBlock Text="{Binding ErrorText}" TextWrapping="Wrap"/>
                    <TextBlock Text="{Binding ErrorDetail}" Visibility="{Binding ErrorDetailVisibility}" TextWrapping="Wrap" FontSize="12" Foreground="{ThemeResource AtlasMuted}" IsTextSelectionEnabled="True"/>
                    <StackPanel Orientation="Horizontal" Spacing="6">
                        <Button x:Name="c51" Content="重试" Visibility="{Binding RetryVisibility}" Style="{StaticResource OutlineButton}"/>
                        <Button x:Name="c49" Content="模型设置" Visibility="{Binding ModelsVisibility}" Style="{StaticResource OutlineButton}"/>
                        <Button x:Name="c50" Content="压缩上下文" Visibility="{Binding CompactVisibility}" Style="{StaticResource OutlineButton}"/>
                    </StackPanel>
                </StackPanel>
            </Border>
            <StackPanel Tag="actions" Opacity="0" Orientation="Horizontal" Spacing="2" Visibility="{Binding MessageActionsVisibility}">
                <Button x:Name="c44" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="复制"><FontIcon Glyph="&#xE8C8;" FontSize="12"/></Button>
                <Button x:Name="c45" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="重新生成" Visibility="{Binding RegenerateVisibility}"><FontIcon Glyph="&#xE72C;" FontSize="12"/></Button>
            </StackPanel>
        </StackPanel>
        """;

    private const string NoticeRow = """
        <TextBlock Text="{Binding Text}" HorizontalAlignment="Center" TextAlignment="Center" TextWrapping="Wrap" Margin="0,10" FontSize="12.5" Foreground="{ThemeResource AtlasMuted}"/>
        """;

    private const string FileRow = """
        <StackPanel Padding="0,4" Spacing="1">
            <TextBlock Text="{Binding Name}" FontSize="13.5" TextTrimming="CharacterEllipsis"/>
            <TextBlock Text="{Binding Detail}" FontSize="12" Foreground="{ThemeResource AtlasMuted}" TextTrimming="CharacterEllipsis"/>
        </StackPanel>
        """;

    private const string WindowMarkup = """
        <UserControl xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
          <Grid x:Name="c3" Background="{ThemeResource AtlasBg}">
            <Grid.ColumnDefinitions>
              <ColumnDefinition x:Name="c67" Width="272"/>
              <ColumnDefinition Width="*"/>
              <ColumnDefinition x:Name="c81" Width="Auto"/>
            </Grid.ColumnDefinitions>
            <Grid.RowDefinitions>
              <RowDefinition Height="Auto"/>
              <RowDefinition Height="*"/>
            </Grid.RowDefinitions>

            <Border x:Name="c69" Grid.RowSpan="2" Background="{ThemeResource AtlasSidebar}"/>
            <Border x:Name="c68" Grid.Column="1" Grid.ColumnSpan="2" Grid.RowSpan="2" Background="{ThemeResource AtlasPanel}"
                    BorderBrush="{ThemeResource AtlasBorder}" BorderThickness="1,0,0,0"/>

            <Grid x:Name="c71" Grid.RowSpan="2" Padding="12,44,12,12" RowSpacing="10">
              <Grid.RowDefinitions>
                <RowDefinition Height="Auto"/>
                <RowDefinition Height="Auto"/>
                <RowDefinition Height="*"/>
                <RowDefinition Height="Auto"/>
              </Grid.RowDefinitions>
              <Grid>
                <Button x:Name="c197" Style="{StaticResource GhostButton}">
                  <StackPanel Orientation="Horizontal" Spacing="8"><FontIcon Glyph="&#xE710;" FontSize="13"/><TextBlock Text="新对话"/></StackPanel>
                </Button>
                <Button x:Name="c200" Style="{StaticResource GhostButton}" HorizontalAlignment="Right" ToolTipService.ToolTip="收起侧栏"><FontIcon Glyph="&#xE8A0;" FontSize="13"/></Button>
              </Grid>
              <TextBox x:Name="c202" Grid.Row="1" PlaceholderText="搜索对话" CornerRadius="8"/>
              <ScrollViewer Grid.Row="2"><StackPanel x:Name="c201" Spacing="2"/></ScrollViewer>
              <StackPanel Grid.Row="3" Orientation="Horizontal" Spacing="4">
                <Button x:Name="c198" Style="{StaticResource GhostButton}">
                  <StackPanel Orientation="Horizontal" Spacing="8"><FontIcon Glyph="&#xE713;" FontSize="13"/><TextBlock Text="设置"/></StackPanel>
                </Button>
                <Button x:Name="c199" Style="{StaticResource GhostButton}">
                  <StackPanel Orientation="Horizontal" Spacing="8"><FontIcon Glyph="&#xE9D2;" FontSize="13"/><TextBlock Text="用量"/></StackPanel>
                </Button>
              </StackPanel>
            </Grid>

            <Grid x:Name="c70" Grid.Column="1" Grid.ColumnSpan="2" Height="40" Background="Transparent">
              <Button x:Name="c74" Visibility="Collapsed" Style="{StaticResource GhostButton}" Margin="8,4,0,0" HorizontalAlignment="Left" ToolTipService.ToolTip="展开侧栏"><FontIcon Glyph="&#xE700;" FontSize="13"/></Button>
            </Grid>

            <Grid Grid.Column="1" Grid.Row="1">
              <Grid x:Name="c73" Visibility="Collapsed">
                <Grid.RowDefinitions>
                  <RowDefinition Height="Auto"/>
                  <RowDefinition Height="Auto"/>
                  <RowDefinition Height="*"/>
                  <RowDefinition Height="Auto"/>
                  <RowDefinition Height="Auto"/>
                </Grid.RowDefinitions>
                <Grid x:Name="c82" Padding="28,0,16,8" ColumnSpacing="8">
                  <Grid.ColumnDefinitions>
                    <ColumnDefinition Width="*"/>
                    <ColumnDefinition Width="Auto"/>
                  </Grid.ColumnDefinitions>
                  <StackPanel Spacing="1">
                    <StackPanel Orientation="Horizontal" Spacing="8">
                      <TextBlock x:Name="c186" FontSize="16" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"/>
                      <TextBox x:Name="c187" Visibility="Collapsed" MinWidth="240"/>
                      <Border x:Name="c173" Visibility="Collapsed" CornerRadius="10" Padding="8,1,8,2" VerticalAlignment="Center" Background="{ThemeResource AtlasOkSoft}">
                        <TextBlock Text="只用本地模型" FontSize="11.5" Foreground="{ThemeResource AtlasOk}"/>
                      </Border>
                    </StackPanel>
                    <TextBlock x:Name="c188" FontSize="12" Foreground="{ThemeResource AtlasMuted}" TextTrimming="CharacterEllipsis"/>
                  </StackPanel>
                  <StackPanel Grid.Column="1" Orientation="Horizontal" Spacing="4" VerticalAlignment="Center">
                    <Button x:Name="c183" Visibility="Collapsed" Style="{StaticResource OutlineButton}"><TextBlock x:Name="c184" FontSize="12.5"/></Button>
                    <Button x:Name="c182" Visibility="Collapsed" Style="{StaticResource OutlineButton}"><TextBlock x:Name="c185" FontSize="12.5"/></Button>
                    <Button x:Name="c174" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="更多"><FontIcon Glyph="&#xE712;" FontSize="14"/></Button>
                    <Button x:Name="c175" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="侧边面板"><FontIcon Glyph="&#xE89F;" FontSize="14"/></Button>
                  </StackPanel>
                </Grid>
                <InfoBar x:Name="c79" Grid.Row="1" IsOpen="False" Severity="Error" Margin="24,0,24,8"/>
                <ListView x:Name="c83" Grid.Row="2" SelectionMode="None" Padding="24,0,24,12"/>
                <StackPanel x:Name="c84" Grid.Row="2" Visibility="Collapsed" Spacing="14" VerticalAlignment="Center" HorizontalAlignment="Center">
                  <TextBlock Text="有什么可以帮你？" FontSize="20" HorizontalAlignment="Center"/>
                  <StackPanel x:Name="c170" Spacing="8"/>
                </StackPanel>
                <Border x:Name="c154" Grid.Row="3" Visibility="Collapsed" Margin="24,0,24,8"/>
                <Border x:Name="c155" Grid.Row="4" Margin="24,0,24,16" Padding="12,8" CornerRadius="16" BorderThickness="1"
                        BorderBrush="{ThemeResource AtlasBorderStrong}" Background="{ThemeResource AtlasCard}">
                  <StackPanel Spacing="6">
                    <ScrollViewer x:Name="c158" Visibility="Collapsed" MaxHeight="220"><StackPanel x:Name="c169" Spacing="2"/></ScrollViewer>
                    <ScrollViewer x:Name="c159" HorizontalScrollBarVisibility="Auto" HorizontalScrollMode="Enabled" VerticalScrollBarVisibility="Disabled" VerticalScrollMode="Disabled">
                      <StackPanel x:Name="c168" Orientation="Horizontal" Spacing="6"/>
                    </ScrollViewer>
                    <TextBox x:Name="c160" AcceptsReturn="True" TextWrapping="Wrap" MaxHeight="240" BorderThickness="0" Background="Transparent"/>
                    <Grid ColumnSpacing="6">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="*"/>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="Auto"/>
                      </Grid.ColumnDefinitions>
                      <Button x:Name="c161" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="添加附件"><FontIcon Glyph="&#xE723;" FontSize="14"/></Button>
                      <ComboBox x:Name="c162" Grid.Column="1" MinWidth="120"/>
                      <ComboBox x:Name="c163" Grid.Column="2" MinWidth="160"/>
                      <TextBlock x:Name="c156" Grid.Column="3" Visibility="Collapsed" Text="完全访问已打开" FontSize="12" VerticalAlignment="Center" Foreground="{ThemeResource AtlasDanger}"/>
                      <TextBlock x:Name="c157" Grid.Column="4" FontSize="12" VerticalAlignment="Center" HorizontalAlignment="Right" Foreground="{ThemeResource AtlasMuted}"/>
                      <Button x:Name="c164" Grid.Column="5" Visibility="Collapsed" Content="排队" Style="{StaticResource OutlineButton}"/>
                      <Button x:Name="c165" Grid.Column="6" Visibility="Collapsed" Style="{StaticResource OutlineButton}" ToolTipService.ToolTip="停止"><FontIcon Glyph="&#xE71A;" FontSize="12"/></Button>
                      <Button x:Name="c166" Grid.Column="7" Style="{StaticResource PrimaryButton}"><FontIcon x:Name="c167" Glyph="&#xE74A;" FontSize="14"/></Button>
                    </Grid>
                  </StackPanel>
                </Border>
              </Grid>

              <ScrollViewer x:Name="c72">
                <StackPanel x:Name="c189" Spacing="16" Padding="40,72,40,40" HorizontalAlignment="Center">
                  <TextBlock x:Name="c190" Text="Atlas" FontSize="30" FontWeight="SemiBold"/>
                  <TextBlock x:Name="c191" Text="在一个文件夹里开始：写代码、做研究，或者随便问问。" TextWrapping="Wrap" Foreground="{ThemeResource AtlasMuted}"/>
                  <InfoBar x:Name="c192" IsOpen="False"/>
                  <Grid x:Name="c193" ColumnSpacing="12">
                    <Grid.ColumnDefinitions>
                      <ColumnDefinition Width="*"/>
                      <ColumnDefinition Width="*"/>
                      <ColumnDefinition Width="*"/>
                    </Grid.ColumnDefinitions>
                    <Button x:Name="c194" Style="{StaticResource CardButton}" HorizontalAlignment="Stretch">
                      <StackPanel Spacing="4"><FontIcon Glyph="&#xE8B7;" HorizontalAlignment="Left"/><TextBlock Text="在文件夹里编程" FontWeight="SemiBold"/><TextBlock Text="选一个项目文件夹，Atlas 读代码、改代码、跑命令。" TextWrapping="Wrap" FontSize="12.5" Foreground="{ThemeResource AtlasMuted}"/></StackPanel>
                    </Button>
                    <Button x:Name="c195" Grid.Column="1" Style="{StaticResource CardButton}" HorizontalAlignment="Stretch">
                      <StackPanel Spacing="4"><FontIcon Glyph="&#xE736;" HorizontalAlignment="Left"/><TextBlock Text="做研究" FontWeight="SemiBold"/><TextBlock Text="选一个课题文件夹：找文献、读论文、分析数据、写作。" TextWrapping="Wrap" FontSize="12.5" Foreground="{ThemeResource AtlasMuted}"/></StackPanel>
                    </Button>
                    <Button x:Name="c196" Grid.Column="2" Style="{StaticResource CardButton}" HorizontalAlignment="Stretch">
                      <StackPanel Spacing="4"><FontIcon Glyph="&#xE8BD;" HorizontalAlignment="Left"/><TextBlock Text="助手" FontWeight="SemiBold"/><TextBlock Text="不用文件夹，直接问。" TextWrapping="Wrap" FontSize="12.5" Foreground="{ThemeResource AtlasMuted}"/></StackPanel>
                    </Button>
                  </Grid>
                </StackPanel>
              </ScrollViewer>

              <ScrollViewer x:Name="c77" Visibility="Collapsed"><Border x:Name="c80" MaxWidth="640" Padding="40,56,40,40"/></ScrollViewer>
              <Grid x:Name="c75" Visibility="Collapsed"/>
              <Grid x:Name="c76" Visibility="Collapsed"/>
              <InfoBar x:Name="c78" IsOpen="False" VerticalAlignment="Top" Margin="24,0,24,0"/>
            </Grid>

            <Grid x:Name="c85" Grid.Column="2" Grid.Row="1" Width="420" Visibility="Collapsed">
              <Grid.ColumnDefinitions>
                <ColumnDefinition Width="Auto"/>
                <ColumnDefinition Width="*"/>
              </Grid.ColumnDefinitions>
              <Grid x:Name="PanelSplitterHost"/>
              <Grid Grid.Column="1" Padding="4,0,12,12" RowSpacing="8">
                <Grid.RowDefinitions>
                  <RowDefinition Height="Auto"/>
                  <RowDefinition Height="*"/>
                </Grid.RowDefinitions>
                <Grid>
                  <SelectorBar x:Name="c147">
                    <SelectorBarItem x:Name="c149" Text="改动"/>
                    <SelectorBarItem x:Name="c150" Text="预览"/>
                    <SelectorBarItem x:Name="c151" Text="状态"/>
                    <SelectorBarItem x:Name="c152" Text="子任务"/>
                    <SelectorBarItem x:Name="c153" Text="团队"/>
                  </SelectorBar>
                  <Button x:Name="c148" Style="{StaticResource GhostButton}" HorizontalAlignment="Right" ToolTipService.ToolTip="关闭面板"><FontIcon Glyph="&#xE711;" FontSize="12"/></Button>
                </Grid>

                <Grid x:Name="c87" Grid.Row="1" RowSpacing="6">
                  <Grid.RowDefinitions>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="*"/>
                  </Grid.RowDefinitions>
                  <Grid x:Name="c141">
                    <TextBlock Text="这段对话改过的文件" FontWeight="SemiBold" VerticalAlignment="Center"/>
                    <Button x:Name="c146" Content="全部撤销" HorizontalAlignment="Right" Style="{StaticResource OutlineButton}"/>
                  </Grid>
                  <ListView x:Name="c142" Grid.Row="1" MaxHeight="260"/>
                  <TextBlock x:Name="c140" Grid.Row="2" Text="还没有改过文件。" Foreground="{ThemeResource AtlasMuted}"/>
                  <TextBlock x:Name="c143" Grid.Row="3" Text="git 里的改动" FontWeight="SemiBold"/>
                  <ListView x:Name="c144" Grid.Row="4" MaxHeight="200"/>
                  <TextBlock x:Name="c145" Grid.Row="5" Visibility="Collapsed" TextWrapping="Wrap" FontSize="12" Foreground="{ThemeResource AtlasMuted}"/>
                  <Grid x:Name="c134" Grid.Row="6" Visibility="Collapsed" ColumnSpacing="6">
                    <Grid.ColumnDefinitions>
                      <ColumnDefinition Width="*"/>
                      <ColumnDefinition Width="Auto"/>
                      <ColumnDefinition Width="Auto"/>
                    </Grid.ColumnDefinitions>
                    <StackPanel>
                      <TextBlock x:Name="c138" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"/>
                      <TextBlock x:Name="c139" FontSize="12" Foreground="{ThemeResource AtlasMuted}" TextWrapping="Wrap"/>
                    </StackPanel>
                    <Button x:Name="c136" Grid.Column="1" Content="预览" Style="{StaticResource OutlineButton}"/>
                    <Button x:Name="c137" Grid.Column="2" Content="撤销" Visibility="Collapsed" Style="{StaticResource OutlineButton}"/>
                  </Grid>
                  <Grid x:Name="c135" Grid.Row="7"/>
                </Grid>

                <Grid x:Name="c88" Grid.Row="1" Visibility="Collapsed" RowSpacing="8">
                  <Grid.RowDefinitions>
                    <RowDefinition Height="Auto"/>
                    <RowDefinition Height="*"/>
                  </Grid.RowDefinitions>
                  <StackPanel Spacing="6">
                    <StackPanel Orientation="Horizontal" Spacing="6">
                      <ComboBox x:Name="c130" MinWidth="180" Visibility="Collapsed"/>
                      <TextBox x:Name="c131" PlaceholderText="文件路径，按 Enter 打开" MinWidth="180"/>
                      <Button x:Name="c132" Style="{StaticResource GhostButton}" Visibility="Collapsed" ToolTipService.ToolTip="刷新"><FontIcon Glyph="&#xE72C;" FontSize="12"/></Button>
                    </StackPanel>
                    <Grid x:Name="c118" Visibility="Collapsed" ColumnSpacing="6">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="*"/>
                        <ColumnDefinition Width="Auto"/>
                      </Grid.ColumnDefinitions>
                      <StackPanel>
                        <TextBlock x:Name="c128" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"/>
                        <TextBlock x:Name="c129" FontSize="12" Foreground="{ThemeResource AtlasMuted}" TextWrapping="Wrap"/>
                      </StackPanel>
                      <StackPanel Grid.Column="1" Orientation="Horizontal" Spacing="4">
                        <StackPanel x:Name="c120" Orientation="Horizontal" Spacing="2" Visibility="Collapsed">
                          <Button x:Name="c126" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="缩小"><FontIcon Glyph="&#xE71F;" FontSize="12"/></Button>
                          <Button x:Name="c127" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="放大"><FontIcon Glyph="&#xE8A3;" FontSize="12"/></Button>
                        </StackPanel>
                        <StackPanel x:Name="c121" Orientation="Horizontal" Spacing="2" Visibility="Collapsed">
                          <Button x:Name="c124" Content="导出 PDF" Style="{StaticResource OutlineButton}"/>
                          <Button x:Name="c125" Content="导出 PPTX" Style="{StaticResource OutlineButton}"/>
                        </StackPanel>
                        <Button x:Name="c133" Content="翻译" Visibility="Collapsed" Style="{StaticResource OutlineButton}"/>
                        <Button x:Name="c122" Visibility="Collapsed" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="在浏览器里打开"><FontIcon Glyph="&#xE774;" FontSize="12"/></Button>
                        <Button x:Name="c123" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="用默认程序打开"><FontIcon Glyph="&#xE8A7;" FontSize="12"/></Button>
                      </StackPanel>
                    </Grid>
                  </StackPanel>
                  <Grid x:Name="c119" Grid.Row="1"/>
                </Grid>

                <ScrollViewer x:Name="c89" Grid.Row="1" Visibility="Collapsed"><StackPanel x:Name="c117" Spacing="10"/></ScrollViewer>

                <Grid x:Name="c90" Grid.Row="1" Visibility="Collapsed">
                  <ScrollViewer x:Name="c107"><StackPanel x:Name="c116" Spacing="6"/></ScrollViewer>
                  <Grid x:Name="c108" Visibility="Collapsed" RowSpacing="8">
                    <Grid.RowDefinitions>
                      <RowDefinition Height="Auto"/>
                      <RowDefinition Height="*"/>
                    </Grid.RowDefinitions>
                    <Grid ColumnSpacing="6">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="*"/>
                        <ColumnDefinition Width="Auto"/>
                      </Grid.ColumnDefinitions>
                      <Button x:Name="c112" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="返回"><FontIcon Glyph="&#xE72B;" FontSize="12"/></Button>
                      <StackPanel Grid.Column="1">
                        <TextBlock x:Name="c114" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"/>
                        <TextBlock x:Name="c113" FontSize="12" Foreground="{ThemeResource AtlasMuted}"/>
                      </StackPanel>
                      <Button x:Name="c115" Grid.Column="2" Content="停止" Style="{StaticResource OutlineButton}"/>
                    </Grid>
                    <ListView x:Name="c109" Grid.Row="1" SelectionMode="None"/>
                  </Grid>
                </Grid>

                <Grid x:Name="c91" Grid.Row="1" Visibility="Collapsed">
                  <ScrollViewer x:Name="c92"><StackPanel x:Name="c106" Spacing="10"/></ScrollViewer>
                  <Grid x:Name="c93" Visibility="Collapsed" RowSpacing="8">
                    <Grid.RowDefinitions>
                      <RowDefinition Height="Auto"/>
                      <RowDefinition Height="Auto"/>
                      <RowDefinition Height="*"/>
                      <RowDefinition Height="Auto"/>
                    </Grid.RowDefinitions>
                    <Grid ColumnSpacing="6">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="Auto"/>
                        <ColumnDefinition Width="*"/>
                        <ColumnDefinition Width="Auto"/>
                      </Grid.ColumnDefinitions>
                      <Button x:Name="c99" Style="{StaticResource GhostButton}" ToolTipService.ToolTip="返回团队"><FontIcon Glyph="&#xE72B;" FontSize="12"/></Button>
                      <StackPanel Grid.Column="1">
                        <TextBlock x:Name="c104" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"/>
                        <TextBlock x:Name="c100" FontSize="12" Foreground="{ThemeResource AtlasMuted}" TextWrapping="Wrap"/>
                      </StackPanel>
                      <Button x:Name="c105" Grid.Column="2" Content="停止" Style="{StaticResource OutlineButton}"/>
                    </Grid>
                    <Border x:Name="c101" Grid.Row="1" Visibility="Collapsed" CornerRadius="10" Padding="10,8" Background="{ThemeResource AtlasHover}">
                      <StackPanel Spacing="6">
                        <TextBlock x:Name="c102" FontSize="12" TextWrapping="Wrap"/>
                        <Button x:Name="c103" Content="合并到文件夹" Visibility="Collapsed" Style="{StaticResource OutlineButton}"/>
                      </StackPanel>
                    </Border>
                    <ListView x:Name="c94" Grid.Row="2" SelectionMode="None"/>
                    <Grid Grid.Row="3" ColumnSpacing="6">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="*"/>
                        <ColumnDefinition Width="Auto"/>
                      </Grid.ColumnDefinitions>
                      <TextBox x:Name="c95" TextWrapping="Wrap"/>
                      <Button x:Name="c96" Grid.Column="1" Style="{StaticResource PrimaryButton}"><FontIcon Glyph="&#xE724;" FontSize="12"/></Button>
                    </Grid>
                  </Grid>
                </Grid>
              </Grid>
            </Grid>
          </Grid>
        </UserControl>
        """;
}
