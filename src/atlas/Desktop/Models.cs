using System;
using System.IO;

namespace Atlas.Desktop;

// One row of a message's "modified files" card: a file, and how many times it was written.
public sealed record FileChange(string Path, int Count, int Seq)
{
    /// <summary>
    /// Forward slashes are treated as backslashes, and a trailing separator is dropped, so a folder
    /// path yields its last folder's name.
    /// </summary>
    public string Name   => System.IO.Path.GetFileName(Path.Replace('/', '\\').TrimEnd('\\'));
    /// <summary>
    /// A root or bare name has no parent folder, which shows as "".
    /// </summary>
    public string Folder => System.IO.Path.GetDirectoryName(Path.Replace('/', '\\')) ?? "";
    public string Git    { get; init; } = "";
    public bool   Undone { get; init; }

    // A second line under the file name: undone, the git status when there is one,
    // otherwise how many times it was written, followed by the folder.
    public string Detail =>
        Undone     ? "已撤销 · " + Folder
      : Git.Length > 0 ? Git + " · " + Folder
      : Count > 1 ? $"改了 {Count} 次 · {Folder}"
      : Folder;
}

// One team member: name, role, model, whether they are working and what on,
// their input, output and total tokens, their cost, and an optional copy overlay.
public sealed record TeamMember(
    string Name, string Role, string Model, bool Working, string Doing,
    long Input, long Output, long Tokens, double Cost, MemberCopy? Copy);
