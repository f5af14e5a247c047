/*
 * Declares the five kinds of block the Ui code can tell apart, with File as the default value.
 */
namespace Atlas.Ui;

public enum BlockKind { File, SmallFiles, Folder, Extra, Rest }
