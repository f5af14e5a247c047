using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Atlas.Core;
using Microsoft.VisualBasic.FileIO;

namespace Atlas.Ui;

/// <summary>
/// What can be done with a folder or a file the pages list: show it on the map, open or reveal it in
/// Explorer, copy its path, or move it to the Recycle Bin. Deleting asks Protect first and never
/// deletes permanently.
/// </summary>
public static class Actions
{
    public static ContextMenu Menu(Target target, Action<DirNode>? show)
    {
        var menu = new ContextMenu();
        var path = target.File is null ? Tree.PathOf(target.Dir) : Tree.PathOf(target.Dir, target.File);
        if (path.Length == 0)
        {
            // A pseudo-item: space with no place on disk, so nothing to act on.
            menu.Items.Add(new MenuItem { Header = target.Dir.Name, IsEnabled = false });
            return menu;
        }
        if (show != null) Add(menu, "Show on the map", () => show(target.Dir));
        if (target.File is null) Add(menu, "Open in Explorer", () => Open(path));
        else Add(menu, "Show in Explorer", () => Reveal(path));
        Add(menu, "Copy path", () => Clipboard.SetText(path));
        menu.Items.Add(new Separator());
        var delete = Add(menu, "Move to the Recycle Bin…", () => Delete(target, path));
        if (Protect.Reason(path) is { } reason)
        {
            delete.IsEnabled = false;
            delete.ToolTip = reason;
            ToolTipService.SetShowOnDisabled(delete, true);
        }
        return menu;
    }

    private static MenuItem Add(ContextMenu menu, string header, Action run)
    {
        var item = new MenuItem { Header = header };
        item.Click += (_, _) => run();
        menu.Items.Add(item);
        return item;
    }

    /// <summary>Opens an Explorer window on a folder.</summary>
    public static void Open(string path) => Start("explorer.exe", $"\"{path}\"");

    /// <summary>Opens an Explorer window on the folder holding a file, with the file selected.</summary>
    public static void Reveal(string path) => Start("explorer.exe", $"/select,\"{path}\"");

    private static void Start(string file, string args)
    {
        try { Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = true }); }
        catch (Exception e) { Log.Write($"{file} {args}: {e.Message}"); Session.Say($"Explorer could not be opened: {e.Message}", true); }
    }

    private static void Delete(Target target, string path)
    {
        var scan = Session.Scan;
        if (scan is null) return;
        long bytes = target.File?.Alloc ?? target.Dir.Alloc;
        if (MessageBox.Show($"Move {path} ({Fmt.Size(bytes)} on disk) to the Recycle Bin?\n\nIt can be restored from the Recycle Bin until the bin is emptied.",
                "Atlas", MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            return;
        // Asked again at the moment of deleting, as every deletion does.
        if (Protect.Reason(path) is { } reason) { Session.Say(reason, true); return; }
        try
        {
            if (target.File is null) FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            else FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }
        catch (OperationCanceledException) { return; }
        catch (Exception e)
        {
            Log.Write($"Delete {path}: {e.Message}");
            Session.Say($"{path} could not be moved to the Recycle Bin: {e.Message}", true);
            return;
        }
        Log.Write($"Moved to the Recycle Bin: {path} ({bytes} bytes).");
        if (target.File is null) Tree.Remove(scan, target.Dir);
        else Tree.Remove(scan, target.Dir, target.File);
        Session.Say($"{path} was moved to the Recycle Bin.");
        Session.NotifyChanged();
    }
}
