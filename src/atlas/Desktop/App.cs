using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;

namespace Atlas.Desktop;

/// <summary>
/// The start: Main runs the WinUI application, which opens one <see cref="MainWindow"/> with the
/// command line's <see cref="DevOptions"/>. The app-wide resources (the Atlas* theme brushes, the
/// code colours and the button styles the code names) are built here, as App.xaml would.
/// </summary>
public partial class App : Application, IXamlMetadataProvider
{
    // Without the XAML compiler nothing generates the app's type information; the controls library's own
    // provider lets the markup loaded at run time find the WinUI controls.
    private readonly XamlControlsXamlMetaDataProvider _types = new();
    private readonly DevOptions _dev;
    private MainWindow? _window;

    public App(DevOptions dev)
    {
        _dev = dev;
        // Set whole, so the theme dictionaries sit on Application.Resources where Theme.Brush and
        // UseMica look for them.
        Resources = (ResourceDictionary)XamlReader.Load(Styles);
        UnhandledException += (_, e) => Log.Write("unhandled: " + e.Exception);
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        _window = new MainWindow(_dev);
        _window.Activate();
    }

    public IXamlType GetXamlType(Type type) => _types.GetXamlType(type);

    public IXamlType GetXamlType(string fullName) => _types.GetXamlType(fullName);

    public XmlnsDefinition[] GetXmlnsDefinitions() => _types.GetXmlnsDefinitions();

    [STAThread]
    public static void Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        var dev = DevOptions.Parse(args);
        Application.Start(p =>
        {
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            _ = new App(dev);
        });
    }

    private const string Styles = """
        <ResourceDictionary xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                            xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
            <ResourceDictionary.MergedDictionaries>
                <XamlControlsResources xmlns="using:Microsoft.UI.Xaml.Controls"/>
            </ResourceDictionary.MergedDictionaries>
            <ResourceDictionary.ThemeDictionaries>
              <ResourceDictionary x:Key="Light">
                <SolidColorBrush x:Key="AtlasBg" Color="#FFF7F7F8"/>
                <SolidColorBrush x:Key="AtlasPanel" Color="#FFFFFFFF"/>
                <SolidColorBrush x:Key="AtlasCard" Color="#FFFFFFFF"/>
                <SolidColorBrush x:Key="AtlasSidebar" Color="#FFF0F0F2"/>
                <SolidColorBrush x:Key="AtlasSidebarGlass" Color="#00000000"/>
                <SolidColorBrush x:Key="AtlasGroupBg" Color="#FFEDEDF0"/>
                <SolidColorBrush x:Key="AtlasHover" Color="#0F000000"/>
                <SolidColorBrush x:Key="AtlasActive" Color="#1A000000"/>
                <SolidColorBrush x:Key="AtlasFill" Color="#0A000000"/>
                <SolidColorBrush x:Key="AtlasText" Color="#FF1D1D1F"/>
                <SolidColorBrush x:Key="AtlasMuted" Color="#FF6E6E73"/>
                <SolidColorBrush x:Key="AtlasFaint" Color="#FFA1A1A6"/>
                <SolidColorBrush x:Key="AtlasBorder" Color="#FFE3E3E6"/>
                <SolidColorBrush x:Key="AtlasBorderStrong" Color="#FFC8C8CC"/>
                <SolidColorBrush x:Key="AtlasFocus" Color="#FF3B6FE0"/>
                <SolidColorBrush x:Key="AtlasAccent" Color="#FF3B6FE0"/>
                <SolidColorBrush x:Key="AtlasAccentSoft" Color="#1F3B6FE0"/>
                <SolidColorBrush x:Key="AtlasBlue" Color="#FF2F7DD1"/>
                <SolidColorBrush x:Key="AtlasGreen" Color="#FF2E9E5B"/>
                <SolidColorBrush x:Key="AtlasOk" Color="#FF2E9E5B"/>
                <SolidColorBrush x:Key="AtlasOkSoft" Color="#1F2E9E5B"/>
                <SolidColorBrush x:Key="AtlasWarn" Color="#FFC27C0E"/>
                <SolidColorBrush x:Key="AtlasWarnSoft" Color="#1FC27C0E"/>
                <SolidColorBrush x:Key="AtlasDanger" Color="#FFD1453B"/>
                <SolidColorBrush x:Key="AtlasDangerSoft" Color="#1FD1453B"/>
                <SolidColorBrush x:Key="AtlasPurple" Color="#FF8250DF"/>
                <SolidColorBrush x:Key="AtlasPurpleSoft" Color="#1F8250DF"/>
                <SolidColorBrush x:Key="AtlasCode" Color="#FFF4F4F6"/>
                <SolidColorBrush x:Key="AtlasCodeBorder" Color="#FFE6E6EA"/>
                <SolidColorBrush x:Key="HlComment" Color="#FF6A737D"/>
                <SolidColorBrush x:Key="HlString" Color="#FF032F62"/>
                <SolidColorBrush x:Key="HlKeyword" Color="#FFD73A49"/>
                <SolidColorBrush x:Key="HlNumber" Color="#FF005CC5"/>
                <SolidColorBrush x:Key="HlType" Color="#FF6F42C1"/>
                <SolidColorBrush x:Key="HlName" Color="#FF22863A"/>
                <SolidColorBrush x:Key="HlTitle" Color="#FFE36209"/>
                <SolidColorBrush x:Key="HlAdd" Color="#2628A745"/>
                <SolidColorBrush x:Key="HlDel" Color="#26D73A49"/>
              </ResourceDictionary>
              <ResourceDictionary x:Key="Dark">
                <SolidColorBrush x:Key="AtlasBg" Color="#FF1C1C1E"/>
                <SolidColorBrush x:Key="AtlasPanel" Color="#FF232326"/>
                <SolidColorBrush x:Key="AtlasCard" Color="#FF2A2A2D"/>
                <SolidColorBrush x:Key="AtlasSidebar" Color="#FF19191B"/>
                <SolidColorBrush x:Key="AtlasSidebarGlass" Color="#00000000"/>
                <SolidColorBrush x:Key="AtlasGroupBg" Color="#FF2C2C2F"/>
                <SolidColorBrush x:Key="AtlasHover" Color="#14FFFFFF"/>
                <SolidColorBrush x:Key="AtlasActive" Color="#22FFFFFF"/>
                <SolidColorBrush x:Key="AtlasFill" Color="#0FFFFFFF"/>
                <SolidColorBrush x:Key="AtlasText" Color="#FFECECEC"/>
                <SolidColorBrush x:Key="AtlasMuted" Color="#FF9A9A9F"/>
                <SolidColorBrush x:Key="AtlasFaint" Color="#FF6C6C70"/>
                <SolidColorBrush x:Key="AtlasBorder" Color="#FF38383B"/>
                <SolidColorBrush x:Key="AtlasBorderStrong" Color="#FF4A4A4E"/>
                <SolidColorBrush x:Key="AtlasFocus" Color="#FF6E9BFF"/>
                <SolidColorBrush x:Key="AtlasAccent" Color="#FF6E9BFF"/>
                <SolidColorBrush x:Key="AtlasAccentSoft" Color="#2E6E9BFF"/>
                <SolidColorBrush x:Key="AtlasBlue" Color="#FF64A8F0"/>
                <SolidColorBrush x:Key="AtlasGreen" Color="#FF5CC98A"/>
                <SolidColorBrush x:Key="AtlasOk" Color="#FF5CC98A"/>
                <SolidColorBrush x:Key="AtlasOkSoft" Color="#2E5CC98A"/>
                <SolidColorBrush x:Key="AtlasWarn" Color="#FFE5A23D"/>
                <SolidColorBrush x:Key="AtlasWarnSoft" Color="#2EE5A23D"/>
                <SolidColorBrush x:Key="AtlasDanger" Color="#FFF0736A"/>
                <SolidColorBrush x:Key="AtlasDangerSoft" Color="#2EF0736A"/>
                <SolidColorBrush x:Key="AtlasPurple" Color="#FFB392F0"/>
                <SolidColorBrush x:Key="AtlasPurpleSoft" Color="#2EB392F0"/>
                <SolidColorBrush x:Key="AtlasCode" Color="#FF1E1E21"/>
                <SolidColorBrush x:Key="AtlasCodeBorder" Color="#FF333337"/>
                <SolidColorBrush x:Key="HlComment" Color="#FF8B949E"/>
                <SolidColorBrush x:Key="HlString" Color="#FFA5D6FF"/>
                <SolidColorBrush x:Key="HlKeyword" Color="#FFFF7B72"/>
                <SolidColorBrush x:Key="HlNumber" Color="#FF79C0FF"/>
                <SolidColorBrush x:Key="HlType" Color="#FFD2A8FF"/>
                <SolidColorBrush x:Key="HlName" Color="#FF7EE787"/>
                <SolidColorBrush x:Key="HlTitle" Color="#FFFFA657"/>
                <SolidColorBrush x:Key="HlAdd" Color="#332EA043"/>
                <SolidColorBrush x:Key="HlDel" Color="#33F85149"/>
              </ResourceDictionary>
            </ResourceDictionary.ThemeDictionaries>
            <FontFamily x:Key="AtlasMono">Cascadia Mono, Consolas</FontFamily>
            <Style x:Key="PrimaryButton" TargetType="Button" BasedOn="{StaticResource AccentButtonStyle}">
                <Setter Property="CornerRadius" Value="8"/>
                <Setter Property="Padding" Value="14,6"/>
            </Style>
            <Style x:Key="OutlineButton" TargetType="Button" BasedOn="{StaticResource DefaultButtonStyle}">
                <Setter Property="CornerRadius" Value="8"/>
                <Setter Property="Padding" Value="12,5"/>
                <Setter Property="Background" Value="Transparent"/>
                <Setter Property="BorderBrush" Value="{ThemeResource AtlasBorderStrong}"/>
            </Style>
            <Style x:Key="GhostButton" TargetType="Button" BasedOn="{StaticResource DefaultButtonStyle}">
                <Setter Property="CornerRadius" Value="6"/>
                <Setter Property="Padding" Value="8,4"/>
                <Setter Property="Background" Value="Transparent"/>
                <Setter Property="BorderThickness" Value="0"/>
                <Setter Property="Foreground" Value="{ThemeResource AtlasMuted}"/>
            </Style>
            <Style x:Key="CardButton" TargetType="Button" BasedOn="{StaticResource DefaultButtonStyle}">
                <Setter Property="CornerRadius" Value="12"/>
                <Setter Property="Padding" Value="16,14"/>
                <Setter Property="HorizontalContentAlignment" Value="Left"/>
                <Setter Property="VerticalContentAlignment" Value="Top"/>
                <Setter Property="Background" Value="{ThemeResource AtlasCard}"/>
                <Setter Property="BorderBrush" Value="{ThemeResource AtlasBorder}"/>
            </Style>
        </ResourceDictionary>
        """;
}
