using System;

namespace Atlas.Events.Implementations;

/// <summary>
/// An event raised when a record's severity changes; it carries the severity before and after.
/// </summary>
public class SeverityChangeEvent : IBaseEvent
{
    public Guid EventId { get; set; }
    public string Topic { get; set; }
    public string UserId { get; set; }
    public string Source { get; set; }
    public object Data { get; set; }
    public DateTime DateCreated { get; set; }
    public int TenantsId { get; set; }
    public string PreviousSeverity { get; set; }
    public string CurrentSeverity { get; set; }
}
