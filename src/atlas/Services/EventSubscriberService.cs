using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;

namespace atlas.Services
{
    public class EventSubscriberService : Atlas.ServiceContracts.IEventSubscriberService, IDisposable
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IMemoryCache _memoryCache;
        private readonly RequestContext _requestContext;
        private const string CacheKey = "WebhookEventSubscribers";

        public EventSubscriberService(IAtlasDataRepository dataRepository, IMemoryCache memoryCache, Atlas.Application.Services.RequestContextAccessor requestContextAccessor)
        {
            _dataRepository = dataRepository;
            _memoryCache = memoryCache;
            _requestContext = requestContextAccessor.RequestContext;
        }

        /// <summary>
        /// This method is used to register a subscriber to a topic.
        /// </summary>
        public async Task<EventSubscribers?> Register(EventSubscribers subscriber, string strUser, int tenantId)
        {
            // Tenant, audit user and both timestamps are always overwritten here, so values set by
            // the caller for these fields are ignored.
            subscriber.TenantsId = tenantId;
            subscriber.CreatedById = strUser;
            subscriber.LastUpdatedById = strUser;
            subscriber.DateCreated = DateTime.UtcNow;
            subscriber.DateLastUpdated = DateTime.UtcNow;
            await _dataRepository.AddOrUpdate(subscriber);
            // The cached subscriber list under CacheKey is dropped after every change so later
            // reads do not see stale subscribers.
            ResetCache();
            return subscriber;
        }

        /// <summary>
        /// This method is used to unregister a subscriber from a topic.
        /// </summary>
        public async Task UnRegister(int subscriberId, int tenantId)
        {
            // The lookup is scoped by tenant, so an id belonging to another tenant finds nothing
            // and the call does nothing.
            var subscriber = await _dataRepository.Read<EventSubscribers>().Where(x => x.TenantsId == tenantId && x.SubscriberId == subscriberId).FirstOrDefaultAsync();
            if (subscriber != null)
            {
                await _dataRepository.Delete(subscriber);
                ResetCache();
            }
        }
        /// <summary>
        /// This method is used to check if there are any subscribers to a topic.
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public async Task<bool> HasSubscribers(string topic, int tenantId)
        {
            // if the context has no user ID then no need to continue on
            if (_requestContext == null || string.IsNullOrEmpty(_requestContext.UserId))
            {
                // Without a request user the answer is always false, even if subscribers exist for
                // the topic.
                return false;
            }

            // Get the subscribers from the database.
            List<EventSubscribers> subscribers = null;
            // All subscribers of every tenant are loaded, then filtered in memory by tenant and
            // exact, case-sensitive topic.
            subscribers = await _dataRepository.Read<EventSubscribers>().ToListAsync();

            // Check if there are any subscribers for the topic and tenant.
            if (subscribers.Exists(x => x.TenantsId == tenantId && x.Topic == topic))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reset the cache
        /// </summary>
        protected void ResetCache()
        {
            // Removing a missing key is harmless, so this can run after any write.
            _memoryCache.Remove(CacheKey);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
