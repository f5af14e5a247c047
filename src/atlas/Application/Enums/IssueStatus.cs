/*
 * Issue status strings. All is the lower-case "all", used for querying every status, while each
 * nameof entry equals its own member name exactly.
 */
namespace Atlas.Application.Enums;

public static class IssueStatus
{
    /// <summary>
    /// Use for quering All
    /// </summary>
    public const string All = "all";
    public const string Backlog = "Backlog";
    public const string Cancelled = nameof(Cancelled);
    public const string Closed = nameof(Closed);
    public const string Draft = nameof(Draft);
    public const string Open = nameof(Open);

}
