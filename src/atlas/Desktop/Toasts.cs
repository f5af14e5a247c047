using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;

namespace Atlas.Desktop;

/// <summary>System notifications through the Windows App SDK. A click hands back the id the notification was shown with.</summary>
public sealed class Toasts
{
    private readonly string _icon;

    private Toasts(string icon)
    {
        _icon = icon;
        AppNotificationManager.Default.NotificationInvoked += (_, e) =>
            Clicked?.Invoke(e.Arguments.TryGetValue("id", out var id) ? id : "");
        AppNotificationManager.Default.Register();
    }

    public event Action<string>? Clicked;

    /// <summary>Null where the system offers no notifications.</summary>
    public static Toasts? Create(string icon) => AppNotificationManager.IsSupported() ? new Toasts(icon) : null;

    public void Show(string title, string body, string id)
    {
        var builder = new AppNotificationBuilder().AddArgument("id", id).AddText(title).AddText(body);
        if (File.Exists(_icon)) builder.SetAppLogoOverride(new Uri(_icon), AppNotificationImageCrop.Circle);
        AppNotificationManager.Default.Show(builder.BuildNotification());
    }
}
