/*
 * Maps a RegexTargets value to one of two patterns that capture the text inside angle brackets or
 * curly braces.
 */
using System.Text.RegularExpressions;

namespace Atlas.DocumentSubSystem;

public partial class RegexFactory
{
    public Regex Create(RegexTargets regexTargets)
    {
        return regexTargets switch
        {
            RegexTargets.ArrowBrackets => ArrowBrackets(),
            RegexTargets.DoubleCurlyBraces => DoubleCurly(),
            _ => throw new ArgumentOutOfRangeException(nameof(regexTargets), regexTargets, null)
        };
    }
    /// <summary>
    /// Captures one or more characters that are not angle brackets after a '&lt;', with any number
    /// of '&gt;' after them. "&lt;Name&gt;" captures "Name".
    /// </summary>
    [GeneratedRegex(@"\<([^<>]+)\>*")]
    private static partial Regex ArrowBrackets();
    /// <summary>
    /// For "{{Name}}" no match can start at the first brace, because the next character is a brace.
    /// The match starts at the second '{', captures "Name" and consumes "}}".
    /// </summary>
    [GeneratedRegex(@"\{([^{}]+)\}*")]
    private static partial Regex DoubleCurly();
}
