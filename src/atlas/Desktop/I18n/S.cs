namespace Atlas.Desktop.I18n;

/// <summary>Named UI strings used in more than one form (the others are written where they are shown).</summary>
public static class S
{
    /// <summary>{0} is the member's name.</summary>
    public const string TeamPanelRemoveTitle = "移除 {0}？";
    public const string TeamPanelRemoveBody = "它会停下手上的事并离开团队；独立副本里还没合并的改动会保留在它的分支上。";
}
