using System;

namespace Atlas.Events.Implementations;

/// <summary>
/// An event raised when a record or an API response is published to a topic's subscribers.
/// </summary>
public class BaseEvent : IBaseEvent
{
    public Guid EventId { get; set; }
    public string Topic { get; set; }
    public string UserId { get; set; }
    public string Source { get; set; }
    public object Data { get; set; }
    public DateTime DateCreated { get; set; }
    public int TenantsId { get; set; }
}
