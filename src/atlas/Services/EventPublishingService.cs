/*
 * Publishes events to two channels in turn: a message bus, when one is registered, and the
 * in-process MediatR pipeline. The three public overloads all funnel into one private helper,
 * which stamps the creation time before either publish.
 */
using Atlas.Events;
using Atlas.Events.Implementations;
using AutoMapper;
using MassTransit;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;

namespace atlas.Services
{
    public class EventPublishingService : Atlas.ServiceContracts.IEventPublishingService, IDisposable
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly IMediator _mediator;

        public EventPublishingService(IServiceProvider serviceProvider, IMediator mediator)
        {
            _serviceProvider = serviceProvider;
            _mediator = mediator;
        }
        /// <summary>
        /// Publish the event
        /// </summary>
        public async Task PublishEvent(BaseEvent baseEventData, CancellationToken cancellationToken = default)
        {
            await HandlePublish(baseEventData, cancellationToken);
        }
        /// <summary>
        /// Publish the event
        /// </summary>
        public async Task PublishEvent(Atlas.Events.Implementations.StatusChangeEvent eventData, CancellationToken cancellationToken = default)
        {
            await HandlePublish(eventData, cancellationToken);
        }
        /// <summary>
        /// Publish the event
        /// </summary>
        public async Task PublishEvent(Atlas.Events.Implementations.SeverityChangeEvent eventData, CancellationToken cancellationToken = default)
        {
            await HandlePublish(eventData, cancellationToken);
        }
        /// <summary>
        /// Publish the event directly to the MediatR publisher
        /// </summary>
        private async Task HandlePublish(IBaseEvent eventData, CancellationToken cancellationToken = default)
        {
            // Stamped in UTC here, replacing whatever the caller set, so both channels see the
            // same timestamp.
            eventData.DateCreated = DateTime.UtcNow;

            //publish the event thru the Publisher
            using var scope = _serviceProvider.CreateScope();
            // The bus is resolved from a fresh scope that is disposed when the method ends; if
            // none is registered it is skipped and only MediatR receives the event. Because the
            // bus is awaited first, an exception there stops the MediatR publish.
            var bus = scope.ServiceProvider.GetService<IBus>();
            if (bus != null)
            {
                await bus.Publish(eventData, cancellationToken);
            }

            // publish
            await _mediator.Publish(eventData, cancellationToken);
        }

        public void Dispose()
        {
            // Holds no unmanaged resources; only finalization is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
