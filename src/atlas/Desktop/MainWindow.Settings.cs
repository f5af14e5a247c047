/*
 * Keeps the window in step with user preferences and switches the main area between the
 * conversation, settings, usage and first-run views. InitPrefs applies each preference once, then
 * re-applies only the affected part whenever Prefs.Current raises PropertyChanged. The settings
 * and usage pages are created on first use and reach the backend through Local, which needs _core
 * but no conversation. Showing either page clears _active and collapses the other main views.
 * SyncSetup only switches the welcome and first-run screens while neither page is showing.
 */
using Atlas.Protocol;
using Atlas.Desktop.Rendering;
using Atlas.Desktop.Settings;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.Text.Json;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// <summary>
    /// Each call adds another PropertyChanged handler, so a second call would apply every change
    /// twice.
    /// </summary>
    void InitPrefs()
    {
        ApplyTheme();
        ApplyWidth();
        ApplyComposer();
        FontHost.FontFamily = Fonts.Ui(Prefs.Current.UiFont);
        Prefs.Current.PropertyChanged += (_, e) =>
        {
            // Both font preferences share one path because ApplyFonts refreshes all font resources
            // together.
            if (e.PropertyName is nameof(Prefs.UiFont) or nameof(Prefs.CodeFont))
            {
                ApplyFonts();
            }
            if (e.PropertyName == nameof(Prefs.Theme))
            {
                ApplyTheme();
            }
            if (e.PropertyName == nameof(Prefs.Width))
            {
                ApplyWidth();
            }
            if (e.PropertyName is nameof(Prefs.SendKey) or nameof(Prefs.ChatSize))
            {
                ApplyComposer();
            }
        };
    }

    void ApplyFonts()
    {
        Fonts.ApplyResources();
        FontHost.FontFamily = Fonts.Ui(Prefs.Current.UiFont);
        // Elements index into the resource dictionaries as they build themselves,
        // so a new font only reaches the parts on screen when they rebuild.
        var theme = Root.RequestedTheme;
        // The opposite of ActualTheme is chosen so the flip is a real change even when the saved
        // RequestedTheme is Default.
        Root.RequestedTheme = Root.ActualTheme == ElementTheme.Dark ? ElementTheme.Light : ElementTheme.Dark;
        Root.RequestedTheme = theme;
    }

    void ApplyTheme()
    {
        // A dev override of exactly dark or light wins over the preference. Any other resulting
        // value maps to Default.
        var theme = _dev.Theme is "dark" or "light" ? _dev.Theme : Prefs.Current.Theme;
        FontHost.RequestedTheme = Root.RequestedTheme = theme switch
        {
            "dark" => ElementTheme.Dark,
            "light" => ElementTheme.Light,
            _ => ElementTheme.Default,
        };
    }

    void ApplyWidth() => FitColumn(true);

    // The composer: how big it reads, and which keys send.
    void ApplyComposer()
    {
        // Sizes below 15 are raised to 15, so a ChatSize of 13 shows at 15 while 18 stays 18.
        Input.FontSize = Math.Max(15, Prefs.Current.ChatSize);
        var hint = Prefs.Current.SendKey == "ctrl" ? "Ctrl+Enter 发送，Enter 换行" : "Enter 发送，Shift+Enter 换行";
        // A narrow composer drops the key hint to keep the placeholder short.
        Input.PlaceholderText = _composerNarrow ? "给 Atlas 发消息" : $"给 Atlas 发消息（{hint}）";
    }

    /// Account actions do not need a loaded conversation, so the settings pane
    /// can use this request helper without depending on _active.
    async Task<JsonElement> Local(object request)
    {
        // Throws rather than returning, so page callers see a backend that is not yet up as an
        // error.
        if (_core == null)
        {
            throw new InvalidOperationException("Atlas 后端还没有启动");
        }
        var id = _core.NextId();
        // Client.Local is used instead of Client.File, so no conversation id is sent.
        var reply = (LocalResultMessage)await _core.RequestAsync(id, Client.Local(id, request));
        return reply.Result;
    }
    void OpenSettings(object sender, RoutedEventArgs e) => ShowSettings("general");
    void OpenUsage(object sender, RoutedEventArgs e) => ShowUsage();

    void ShowUsage()
    {
        if (_core == null)
        {
            return;   // the backend is still starting
        }
        // Created on first use and kept, so the page survives leaving and returning.
        _usage ??= new UsagePage(new LocalApi(Local), () => ShowSettings("pricing"));
        // The page is attached to its host only once; later calls reuse it.
        if (UsageHost.Children.Count == 0)
        {
            UsageHost.Children.Add(_usage);
        }
        HideSettings();
        // With _active cleared, SyncSetup and similar checks treat the main area as not showing a
        // conversation.
        _active = null;
        Welcome.Visibility = Conversation.Visibility = FirstRun.Visibility = Visibility.Collapsed;
        UsageHost.Visibility = Visibility.Visible;
        UsageButton.Background = Theme.Brush(Root, "AtlasActive");
        RenderSidebar();
        _usage.Open();
        Motion.Rise(UsageHost, 0, 240);
    }

    void ShowSettings(string tab)
    {
        if (_core == null)
        {
            return;   // the backend is still starting
        }
        HideUsage();
        // The update helper re-runs CheckForUpdate(false), and the last callback lets the page
        // trigger RefreshHistory.
        _settings ??= new SettingsPage(
            new LocalApi(Local),
            () => _models,
            new Updates(_updater, () => CheckForUpdate(false)),
            () => RefreshHistory());
        if (SettingsHost.Children.Count == 0)
        {
            SettingsHost.Children.Add(_settings);
        }
        _active = null;
        Welcome.Visibility = Conversation.Visibility = FirstRun.Visibility = Visibility.Collapsed;
        SettingsHost.Visibility = Visibility.Visible;
        SettingsButton.Background = Theme.Brush(Root, "AtlasActive");
        RenderSidebar();
        _settings.Open(tab);
        Motion.Rise(SettingsHost, 0, 240);
    }

    void HideUsage()
    {
        UsageHost.Visibility = Visibility.Collapsed;
        UsageButton.Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
    }

    void HideSettings()
    {
        SettingsHost.Visibility = Visibility.Collapsed;
        SettingsButton.Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
    }

    /// Shows the first-run connection screen while no provider is set up.
    void SyncSetup(bool needsSetup)
    {
        // Keeping the old flag means the wizard is built and animated only when setup goes from
        // not needed to needed.
        var was = _needsSetup;
        _needsSetup = needsSetup;
        if (needsSetup && !was)
        {
            var wizard = new ProviderWizard(new LocalApi(Local));
            wizard.Done += (_, _) => { };   // the page refreshes its own list
            FirstRunHost.Child = wizard;
        }
        // While a conversation, settings or usage is showing, only the flag changes and the
        // screens are left as they are.
        if (_active == null && SettingsHost.Visibility != Visibility.Visible && UsageHost.Visibility != Visibility.Visible)
        {
            FirstRun.Visibility = needsSetup ? Visibility.Visible : Visibility.Collapsed;
            Welcome.Visibility = needsSetup ? Visibility.Collapsed : Visibility.Visible;
            if (needsSetup && !was)
            {
                Motion.Rise(FirstRun, 0, 360);
            }
            if (!needsSetup && was)
            {
                // When setup finishes while the first-run screen is up, the window moves on to the
                // welcome view.
                EnterWelcome();
            }
        }
    }
}
