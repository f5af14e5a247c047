using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // Card for a ToolItem: subtasks, status marks, label, summary, approval, line range and diff.
    internal static DataTemplate CreateToolItemTemplate() => (DataTemplate)XamlReader.Load("""
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
            <StackPanel>
                <ItemsControl ItemsSource="{Binding Subtasks, Mode=OneTime}"
                              Visibility="{Binding SubtasksVisibility}"/>
                <StackPanel Orientation="Horizontal">
                    <ProgressRing IsActive="{Binding IsRunning}"
                                  Visibility="{Binding RunningVisibility}"/>
                    <FontIcon Visibility="{Binding OkVisibility}"/>
                    <FontIcon Visibility="{Binding FailVisibility}"/>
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
                <Button Visibility="{Binding PreviewVisibility}"/>
            </StackPanel>
        </DataTemplate>
        """);

    // Row for a SubtaskRow: state icon, goal, state text and stop button.
    internal static DataTemplate CreateSubtaskRowTemplate() => (DataTemplate)XamlReader.Load("""
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
            <Grid>
                <Grid.ColumnDefinitions>
                    <ColumnDefinition Width="Auto"/>
                    <ColumnDefinition Width="*"/>
                    <ColumnDefinition Width="Auto"/>
                    <ColumnDefinition Width="Auto"/>
                </Grid.ColumnDefinitions>
                <ProgressRing Grid.Column="0" Visibility="{Binding RingVisibility}"/>
                <Ellipse Grid.Column="0" Visibility="{Binding WaitVisibility}"/>
                <FontIcon Grid.Column="0" Visibility="{Binding DoneVisibility}"/>
                <FontIcon Grid.Column="0" Visibility="{Binding StoppedVisibility}"/>
                <FontIcon Grid.Column="0" Visibility="{Binding FailedVisibility}"/>
                <TextBlock Grid.Column="1"
                           Text="{Binding Goal, Mode=OneTime}"
                           ToolTipService.ToolTip="{Binding Goal, Mode=OneTime}"/>
                <TextBlock Grid.Column="2" Text="{Binding StateText}"/>
                <Button Grid.Column="3" Visibility="{Binding StopVisibility}"/>
            </Grid>
        </DataTemplate>
        """);
}
