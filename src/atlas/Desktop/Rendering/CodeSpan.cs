/*
 * Immutable value pairing a piece of text with a class name.
 */
namespace Atlas.Desktop.Rendering;

public readonly record struct CodeSpan(string Text, string Class);
