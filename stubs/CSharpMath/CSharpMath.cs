// Stand-in for the CSharpMath.SkiaSharp package (TeX math rendering), which NuGet as served here does not carry.
// Only the members Rendering/TexImage.cs calls. It is a plain renderer: the formula is drawn as one line of text
// with SkiaSharp, common commands (\alpha, \le, \sum, ^, _ …) turned into their Unicode symbols; it does no TeX layout.
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using SkiaSharp;

namespace CSharpMath.Atom
{
    public enum LineStyle { Display, Text, Script, ScriptScript }
}

namespace CSharpMath.Rendering.FrontEnd
{
}

namespace CSharpMath.Rendering
{
}

namespace CSharpMath.SkiaSharp
{
    using CSharpMath.Atom;

    public sealed class MathPainter
    {
        private static readonly Dictionary<string, string> Symbols = new()
        {
            ["alpha"] = "α", ["beta"] = "β", ["gamma"] = "γ", ["delta"] = "δ", ["epsilon"] = "ε", ["varepsilon"] = "ε",
            ["zeta"] = "ζ", ["eta"] = "η", ["theta"] = "θ", ["kappa"] = "κ", ["lambda"] = "λ", ["mu"] = "μ", ["nu"] = "ν",
            ["xi"] = "ξ", ["pi"] = "π", ["rho"] = "ρ", ["sigma"] = "σ", ["tau"] = "τ", ["phi"] = "φ", ["varphi"] = "φ",
            ["chi"] = "χ", ["psi"] = "ψ", ["omega"] = "ω", ["Gamma"] = "Γ", ["Delta"] = "Δ", ["Theta"] = "Θ",
            ["Lambda"] = "Λ", ["Pi"] = "Π", ["Sigma"] = "Σ", ["Phi"] = "Φ", ["Psi"] = "Ψ", ["Omega"] = "Ω",
            ["le"] = "≤", ["leq"] = "≤", ["ge"] = "≥", ["geq"] = "≥", ["ne"] = "≠", ["neq"] = "≠", ["approx"] = "≈",
            ["sim"] = "∼", ["equiv"] = "≡", ["pm"] = "±", ["times"] = "×", ["cdot"] = "·", ["div"] = "÷",
            ["infty"] = "∞", ["partial"] = "∂", ["nabla"] = "∇", ["sum"] = "∑", ["prod"] = "∏", ["int"] = "∫",
            ["sqrt"] = "√", ["in"] = "∈", ["notin"] = "∉", ["subset"] = "⊂", ["subseteq"] = "⊆", ["cup"] = "∪",
            ["cap"] = "∩", ["forall"] = "∀", ["exists"] = "∃", ["to"] = "→", ["rightarrow"] = "→", ["leftarrow"] = "←",
            ["Rightarrow"] = "⇒", ["Leftrightarrow"] = "⇔", ["mapsto"] = "↦", ["ldots"] = "…", ["cdots"] = "⋯",
            ["quad"] = "  ", ["qquad"] = "    ", [","] = " ", [";"] = " ", ["!"] = "", ["{"] = "{", ["}"] = "}",
        };
        private static readonly string Superscripts = "⁰¹²³⁴⁵⁶⁷⁸⁹", Subscripts = "₀₁₂₃₄₅₆₇₈₉";

        public string LaTeX { get; set; } = "";
        public float FontSize { get; set; } = 20;
        public SKColor TextColor { get; set; } = SKColors.Black;
        public LineStyle LineStyle { get; set; } = LineStyle.Display;
        /// <summary>
        /// DisplayErrorInline is never read in this stub, so after an error Draw draws nothing.
        /// CSharpMath instead draws the error message in place of the formula when this is true.
        /// </summary>
        public bool DisplayErrorInline { get; set; } = true;
        public string? ErrorMessage { get; private set; }

        /// <summary>The ink box of the text, relative to its baseline origin.</summary>
        public RectangleF Measure()
        {
            using var font = Font();
            var text = Text();
            if (text is null) return RectangleF.Empty;
            font.MeasureText(text, out var bounds);
            return new RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
        }

        public void Draw(SKCanvas canvas, PointF origin)
        {
            using var font = Font();
            using var paint = new SKPaint { Color = TextColor, IsAntialias = true };
            if (Text() is { } text) canvas.DrawText(text, origin.X, origin.Y, font, paint);
        }

        private SKFont Font() => new(SKTypeface.FromFamilyName("Cambria Math") ?? SKTypeface.Default,
            LineStyle == LineStyle.Display ? FontSize : FontSize * 0.95f);

        // The formula as plain text; unbalanced braces are an error, as they are to TeX.
        private string? Text()
        {
            ErrorMessage = null;
            // Unbalanced braces are the only error this stub reports. An unknown command such as
            // \foo just loses its backslash here, where CSharpMath's parser reports it as an
            // error.
            if (LaTeX.Count(c => c == '{') != LaTeX.Count(c => c == '}')) { ErrorMessage = "Missing closing brace"; return null; }
            var text = Regex.Replace(LaTeX, @"\\frac\{([^{}]*)\}\{([^{}]*)\}", "($1)/($2)");
            text = Regex.Replace(text, @"\\(?:mathrm|mathbf|mathit|text|operatorname)\{([^{}]*)\}", "$1");
            text = Regex.Replace(text, @"\\([A-Za-z]+|[,;!{}])", m => Symbols.TryGetValue(m.Groups[1].Value, out var symbol) ? symbol : m.Groups[1].Value);
            text = Regex.Replace(text, @"([\^_])\{?(\d+)\}?", m => Scripted(m.Groups[2].Value, m.Groups[1].Value == "^" ? Superscripts : Subscripts));
            return text.Replace("{", "").Replace("}", "").Replace("^", "").Replace("_", "").Trim();
        }

        private static string Scripted(string digits, string glyphs)
        {
            var result = new StringBuilder();
            foreach (var digit in digits) result.Append(glyphs[digit - '0']);
            return result.ToString();
        }
    }
}
