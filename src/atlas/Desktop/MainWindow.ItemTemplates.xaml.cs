using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // Card for a ToolItem: subtasks, status marks, label, summary, approval, line range and diff; the
    // toggle (ToggleTool) that opens the detail box beside it; the preview button (PreviewTool).
    internal static DataTemplate CreateToolItemTemplate() => (DataTemplate)XamlReader.Load("""
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
            <StackPanel>
                <ItemsControl ItemsSource="{Binding Subtasks, Mode=OneTime}"
                              Visibility="{Binding SubtasksVisibility}"/>
                <StackPanel Orientation="Horizontal">
                    <ProgressRing IsActive="{Binding IsRunning}"
                                  Visibility="{Binding RunningVisibility}"/>
                    <FontIcon Glyph="{Binding Glyph}" Visibility="{Binding OkVisibility}"/>
                    <FontIcon Glyph="{Binding Glyph}" Visibility="{Binding FailVisibility}"/>
                    <TextBlock Text="{Binding Label, Mode=OneTime}"/>
                    <TextBlock Text="{Binding Summary, Mode=OneTime}"/>
                    <TextBlock Visibility="{Binding ApprovalVisibility}"
                               ToolTipService.ToolTip="{Binding Approval}"/>
                    <TextBlock Text="{Binding Lines}"
                               Visibility="{Binding LinesVisibility}"/>
                </StackPanel>
                <StackPanel Visibility="{Binding DiffVisibility}">
                    <TextBlock Text="{Binding AddedText}"/>
                    <TextBlock Text="{Binding RemovedText}"/>
                </StackPanel>
                <StackPanel>
                    <Button x:Name="c12" Content="详情" Style="{StaticResource GhostButton}"/>
                    <StackPanel Visibility="Collapsed"/>
                </StackPanel>
                <Button x:Name="c23" Content="预览" Visibility="{Binding PreviewVisibility}"/>
            </StackPanel>
        </DataTemplate>
        """);

    // Row for a SubtaskRow: state icon, goal (the button that opens the subtask), state text and stop button.
    internal static DataTemplate CreateSubtaskRowTemplate() => (DataTemplate)XamlReader.Load("""
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
            <Grid>
                <Grid.ColumnDefinitions>
                    <ColumnDefinition Width="Auto"/>
                    <ColumnDefinition Width="*"/>
                    <ColumnDefinition Width="Auto"/>
                    <ColumnDefinition Width="Auto"/>
                </Grid.ColumnDefinitions>
                <ProgressRing Grid.Column="0" Visibility="{Binding RingVisibility}"/>
                <Ellipse Grid.Column="0" Width="10" Height="10" StrokeThickness="1.5" Stroke="{ThemeResource AtlasMuted}"
                         Visibility="{Binding WaitVisibility}"/>
                <FontIcon Grid.Column="0" Glyph="&#xE73E;" Visibility="{Binding DoneVisibility}"/>
                <FontIcon Grid.Column="0" Glyph="&#xE71A;" Visibility="{Binding StoppedVisibility}"/>
                <FontIcon Grid.Column="0" Glyph="&#xE783;" Visibility="{Binding FailedVisibility}"/>
                <Button x:Name="c35" Grid.Column="1" Style="{StaticResource GhostButton}">
                    <TextBlock Text="{Binding Goal, Mode=OneTime}"
                               ToolTipService.ToolTip="{Binding Goal, Mode=OneTime}"/>
                </Button>
                <TextBlock Grid.Column="2" Text="{Binding StateText}"/>
                <Button x:Name="c36" Grid.Column="3" Content="停止" Visibility="{Binding StopVisibility}"/>
            </Grid>
        </DataTemplate>
        """);
}
