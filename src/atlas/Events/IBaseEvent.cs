/*
 * Shape of every event notification: a unique id, topic, user and source, an untyped payload,
 * creation time and tenant id.
 */
using System;
using MediatR;

namespace Atlas.Events;

public interface IBaseEvent : INotification  // MediatR's way of handling events
{
    Guid EventId { get; set; }
    string Topic { get; set; }
    string UserId { get; set; }
    string Source { get; set; }
    object Data { get; set; }
    DateTime DateCreated { get; set; }
    int TenantsId { get; set; }
}
