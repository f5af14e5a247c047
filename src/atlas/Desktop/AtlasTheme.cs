namespace Atlas.Desktop;

/// <summary>The type scale the pages share.</summary>
public static class AtlasTheme
{
    public static class Size
    {
        public const double Small = 12.5;
        public const double Body = 14;
        public const double Heading = 20;
    }
}
