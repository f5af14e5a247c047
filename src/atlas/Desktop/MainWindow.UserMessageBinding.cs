using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// <summary>Wires one user message row to its <see cref="UserItem"/>. The action strip follows
    /// the item live. The attached file names, their visibility and the text are read once. The
    /// bubble's width follows the current chat column, and the text size and line height follow
    /// the reader's preferences.</summary>
    private static void BindUserMessage(StackPanel actions, Border bubble, ItemsControl files, TextBlock text)
    {
        actions.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath(nameof(UserItem.ActionsVisibility)), Mode = BindingMode.OneWay });
        // OneTime means later changes to the item's file list won't reach this row; only
        // ActionsVisibility follows the item.
        files.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(nameof(UserItem.FileNames)), Mode = BindingMode.OneTime });
        files.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath(nameof(UserItem.FilesVisibility)), Mode = BindingMode.OneTime });
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(nameof(UserItem.Text)), Mode = BindingMode.OneTime });

        // With no current column the bubble keeps whatever MaxWidth it already had, so rows bound
        // before a column exists never pick up its width later.
        if (ChatColumn.Current is { } column)
            bubble.SetBinding(FrameworkElement.MaxWidthProperty, new Binding { Source = column, Path = new PropertyPath(nameof(ChatColumn.Bubble)), Mode = BindingMode.OneWay });

        // Without prefs the text keeps its default size and line height; rows bound later still
        // pick prefs up once they exist.
        if (Prefs.Current is { } prefs)
        {
            // Explicit Source overrides the row's DataContext, so these follow prefs instead of
            // the item.
            text.SetBinding(TextBlock.FontSizeProperty, new Binding { Source = prefs, Path = new PropertyPath(nameof(Prefs.ChatSize)), Mode = BindingMode.OneWay });
            text.SetBinding(TextBlock.LineHeightProperty, new Binding { Source = prefs, Path = new PropertyPath(nameof(Prefs.ChatLineHeight)), Mode = BindingMode.OneWay });
        }
    }
}
