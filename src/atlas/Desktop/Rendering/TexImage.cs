using System.Runtime.InteropServices.WindowsRuntime;
using SkiaSharp;
using CSharpMath.SkiaSharp;
using CSharpMath.Atom;
using CSharpMath.Rendering.FrontEnd;

namespace Atlas.Desktop.Rendering;

/// <summary>
/// A rendered formula: SkiaSharp pixels, at the render scale and the
/// ink descent (ascent is `PixelHeight/Scale - Descent`, so the bitmap
/// can sit on a text baseline). Owns its memory — safe to cache.
/// </summary>
public sealed record TexBitmap(byte[] Pixels, int PixelWidth, int PixelHeight,
    double Scale, double Descent)
{
    /// <summary>
    /// Width and Height are in layout units, undoing the render scale.
    /// </summary>
    public double Width => PixelWidth / Scale;
    public double Height => PixelHeight / Scale;

    public Microsoft.UI.Xaml.Media.Imaging.WriteableBitmap ToSource()
    {
        // The pixel buffer expects premultiplied BGRA, matching the Bgra8888/Premul layout Draw
        // produces.
        var wb = new Microsoft.UI.Xaml.Media.Imaging.WriteableBitmap(PixelWidth, PixelHeight);
        using (var s = wb.PixelBuffer.AsStream())
            s.Write(Pixels, 0, Pixels.Length);
        // Without Invalidate the image keeps showing its previous contents.
        wb.Invalidate();
        return wb;
    }
}

/// <summary>
/// Desktop, real LaTeX. CSharpMath renders the TeX to a bitmap via
/// SkiaSharp with a real mathematical font. Results, failures included,
/// are cached.
/// </summary>
public static class TexImage
{
    const int MaxCached = 400;
    static readonly Dictionary<string, TexBitmap?> Cache = new();
    static readonly Queue<string> Order = new();

    public static TexBitmap? Render(string tex, bool display,
        double fontSize, Windows.UI.Color color, double scale)
    {
        // The key covers every input that changes the pixels; the TeX goes last so separators
        // inside it cannot collide with the leading fields.
        var key = $"{display}|{fontSize}|{color}|{scale}|{tex}";
        if (Cache.TryGetValue(key, out var hit)) return hit;
        TexBitmap? result;
        try { result = Draw(tex, display, fontSize, color, scale); }
        catch (Exception ex) { Log.Write($"TeX failed: {ex.Message}"); result = null; }
        // Null results are cached too, so a formula that fails is not re-parsed and re-logged on
        // every layout pass.
        Cache[key] = result;
        Order.Enqueue(key);
        while (Order.Count > MaxCached) Cache.Remove(Order.Dequeue());
        return result;
    }

    static TexBitmap? Draw(string tex, bool display, double fontSize,
        Windows.UI.Color color, double scale)
    {
        var painter = new MathPainter
        {
            LaTeX = tex.Trim(),
            FontSize = (float)(fontSize * scale),
            TextColor = new SKColor(color.R, color.G, color.B, color.A),
            LineStyle = display ? LineStyle.Display : LineStyle.Text,
            DisplayErrorInline = false,
        };
        var size = painter.Measure();
        if (painter.ErrorMessage != null || size.Width <= 0 || size.Height <= 0)
            return null;
        // Padding keeps antialiased edges from being clipped; at scale 1.5 it is ceil(3) = 3
        // pixels per side.
        float pad = (float)Math.Ceiling(2 * scale);
        var width = (int)Math.Ceiling(size.Width + pad * 2);
        var height = (int)Math.Ceiling(size.Height + pad * 2);
        using var bitmap = new SKBitmap(new SKImageInfo(
            width, height, SKColorType.Bgra8888, SKAlphaType.Premul));
        using (var canvas = new SKCanvas(bitmap))
        {
            canvas.Clear(SKColors.Transparent);
            // Offsetting by the measured origin moves the ink box so its top-left lands at (pad,
            // pad).
            painter.Draw(canvas, new System.Drawing.PointF(
                pad - size.X, pad - size.Y));
        }
        // Ink depth below the baseline, so callers can place the bitmap
        // on an inline text line.
        double descent = (height - (pad - size.Y)) / scale;
        // The bytes are copied out of the bitmap, so the result outlives the disposed SKBitmap.
        return new TexBitmap(bitmap.Bytes, width, height, scale, descent);
    }
}
