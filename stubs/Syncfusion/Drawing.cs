// Stand-in for Syncfusion.Drawing.Color (the colour DocIO and XlsIO take on .NET Core; Syncfusion needs a
// paid licence and isn't served): an ARGB colour and the named colours the code uses. Called members only.
namespace Syncfusion.Drawing;

public readonly struct Color(byte a, byte r, byte g, byte b)
{
    public byte A { get; } = a;
    public byte R { get; } = r;
    public byte G { get; } = g;
    public byte B { get; } = b;

    public static Color Transparent => new(0, 255, 255, 255);
    public static Color Black => FromArgb(0, 0, 0);
    public static Color White => FromArgb(255, 255, 255);
    public static Color Yellow => FromArgb(255, 255, 0);
    public static Color LightGray => FromArgb(211, 211, 211);

    public static Color FromArgb(int red, int green, int blue) => FromArgb(255, red, green, blue);

    public static Color FromArgb(int alpha, int red, int green, int blue) =>
        new((byte)alpha, (byte)red, (byte)green, (byte)blue);
}
