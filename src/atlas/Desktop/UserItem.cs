using Microsoft.UI.Xaml;

namespace Atlas.Desktop;

/// <summary>A message the user sent, with the paths of the files attached to it.</summary>
public sealed class UserItem : ChatItem
{
    bool _canAct = true;

    public UserItem(string text, string[] files)
    {
        Text = text;
        Files = files;
    }

    public string Text { get; }
    public string[] Files { get; }
    public IReadOnlyList<string> FileNames => Files.Select(Path.GetFileName).Select(name => name ?? "").ToList();
    public Visibility FilesVisibility => Files.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>Edit and resend are offered only while the conversation is idle.</summary>
    public bool CanAct { get => _canAct; set { Set(ref _canAct, value); Changed(nameof(ActionsVisibility)); } }
    public Visibility ActionsVisibility => CanAct ? Visibility.Visible : Visibility.Collapsed;
}
