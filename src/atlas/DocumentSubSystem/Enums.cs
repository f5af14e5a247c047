/*
 * Enums naming regex placeholder delimiter styles and the supported office file formats.
 */
using System.Runtime.CompilerServices;

namespace Atlas.DocumentSubSystem;

public enum RegexTargets
{
    ArrowBrackets,
    DoubleCurlyBraces
}

public enum OfficeFileType
{
    Excel,
    Word,
    Pdf,
    PowerPoint
};
