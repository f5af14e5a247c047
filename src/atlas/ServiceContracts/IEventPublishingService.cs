/*
 * Publishes events through three overloads: a general BaseEvent plus dedicated status-change and
 * severity-change events. The service is disposable, so its owner must dispose it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Events;
using Atlas.Events.Implementations;

namespace Atlas.ServiceContracts;

public interface IEventPublishingService : IDisposable
{
    Task PublishEvent(BaseEvent baseEventData, CancellationToken cancellationToken = default);
    Task PublishEvent(StatusChangeEvent eventData, CancellationToken cancellationToken = default);
    Task PublishEvent(SeverityChangeEvent eventData, CancellationToken cancellationToken = default);
}
