namespace Atlas.Core;

/// <summary>
/// One project build folder that is spending disk space on output rather than source: a bin, an
/// obj, a node_modules. Kind is the short name of that kind of output, Path the folder
/// itself in full, Bytes what it holds on disk and Files how many files make it up.
/// </summary>
public sealed record BuildFolder(string Kind, string Path, long Bytes, int Files);
