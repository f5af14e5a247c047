using Atlas.Core;
using System.Windows;

namespace Atlas.Ui;

// A laid-out map block.
public readonly record struct Block(Rect R, BlockKind Kind, DirNode? Dir, FileEntry? File,
    int Cat, long Bytes, long Count);
