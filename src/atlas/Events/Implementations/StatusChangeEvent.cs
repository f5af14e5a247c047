using System;

namespace Atlas.Events.Implementations;

/// <summary>
/// An event raised when a record's status changes; it carries the status before and after.
/// </summary>
public class StatusChangeEvent : IBaseEvent
{
    public Guid EventId { get; set; }
    public string Topic { get; set; }
    public string UserId { get; set; }
    public string Source { get; set; }
    public object Data { get; set; }
    public DateTime DateCreated { get; set; }
    public int TenantsId { get; set; }
    public string PreviousStatus { get; set; }
    public string CurrentStatus { get; set; }
}
