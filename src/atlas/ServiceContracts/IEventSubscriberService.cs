/*
 * Tenant-scoped event subscriptions: register a subscriber on behalf of a user, unregister by id,
 * and check whether a topic has any subscribers. Disposable.
 */
using System;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.ServiceContracts;

public interface IEventSubscriberService : IDisposable
{
    Task<EventSubscribers> Register(EventSubscribers subscriber, string strUser, int tenantId);
    Task UnRegister(int subscriberId, int tenantId);
    Task<bool> HasSubscribers(string topic, int tenantId);
}
