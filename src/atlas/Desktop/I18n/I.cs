namespace Atlas.Desktop.I18n;

/// <summary>Text lookup for the UI's sentences. The app speaks Chinese, the language its strings are written in, so a sentence is its own text.</summary>
public static class I
{
    public static string T(string text) => text;
}
