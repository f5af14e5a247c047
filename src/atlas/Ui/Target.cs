using Atlas.Core;

namespace Atlas.Ui;

/// <summary>What a right-click was on: a folder, or a file in that folder.</summary>
public sealed record Target(DirNode Dir, FileEntry? File);
