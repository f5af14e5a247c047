/*
 * Stores tenant-scoped webhook records and keeps an event subscriber registration in step with
 * each hook's active state. Create, Update, Enable, Disable and Delete save the WebHooks row and
 * then register or unregister it through the subscriber service. As a MediatR notification
 * handler, it finds the current user's tenant from the HTTP context and selects that tenant's
 * active hooks whose topic equals the event's topic. It then posts to each of those hooks on its
 * own thread. Delivery is fire-and-forget: failed status codes are retried on new threads up to
 * MaxRetries, then logged.
 */
using Microsoft.EntityFrameworkCore;

using atlas.Models;

using System.Data;

using System.Text.Json;


using System.Text.Json.Nodes;

using Newtonsoft.Json;
using Atlas.Application.Models;
using Atlas.Events;
using MediatR;
using Atlas.Events.Implementations;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace atlas.Services
{
    /// <summary>
    /// All three notification types go to the same HandleMessage, so the event's Topic string, not
    /// its type, decides which hooks fire.
    /// </summary>
    public class WebhookService : IWebhookService
        , INotificationHandler<BaseEvent>
        , INotificationHandler<StatusChangeEvent>
        , INotificationHandler<SeverityChangeEvent>
    {
        private readonly ATLASDbContext _context;
        private readonly IUserService _userSvc;
        /// <summary>
        /// Read only in HandleMessage, to take the user name of the current request.
        /// </summary>
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IEventSubscriberService _eventSubscriberService;
        private readonly ILogger<WebhookService> _logger;

        public WebhookService(
            IUserService userSvc, 
            ATLASDbContext context, 
            IHttpContextAccessor httpContextAccessor,
            IEventSubscriberService eventSubscriberService,
            ILogger<WebhookService> logger)
        {
            _userSvc = userSvc;
            _context = context;
            _httpContextAccessor = httpContextAccessor;
            _eventSubscriberService = eventSubscriberService;
            _logger = logger;
        }

        /// <summary>
        /// The row is saved before registering so the subscriber can take the record's Id after the
        /// insert. The subscriber is registered whatever IsActive the hook is created with.
        /// </summary>
        public async Task<WebHooks> Create(WebhookCreateModel webHook, string strUser, int tenantId)
        {
            var newRecord = new WebHooks();
            newRecord.EventTopic = webHook.EventTopic;
            newRecord.EndPointUrl = webHook.EndPointUrl;
            newRecord.AccessKey = webHook.AccessKey;
            newRecord.PostEvent = webHook.PostEvent;
            newRecord.RetryOnFail = webHook.RetryOnFail;
            newRecord.MaxRetries = webHook.MaxRetries;
            newRecord.IsActive = webHook.IsActive;
            newRecord.CustomPayload = webHook.CustomPayload;
            newRecord.TenantsId = tenantId;
            newRecord.CreatedById = strUser;
            newRecord.LastUpdatedById = strUser;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;

            _context.WebHooks.Add(newRecord);
            await _context.SaveChangesAsync();

            // SubscriberId set to the hook's Id ties the registration to this row; Update, Disable
            // and Delete unregister by that same Id.
            var subscriber = new EventSubscribers()
            {
                SubscriberId = newRecord.Id,
                Topic = newRecord.EventTopic,
                TenantsId = tenantId,
                SubscriberType = EventSubscriberTypes.WEBHOOK
            };

            await _eventSubscriberService.Register(subscriber, strUser, tenantId);

            return newRecord;
        }

        /// <summary>
        /// Returns null when the tenant has no hook with this id. Registration changes only when
        /// IsActive flips: true to false unregisters, and false to true registers with the new
        /// topic.
        /// </summary>
        public async Task<WebHooks> Update(int id, WebhookUpdateModel webHook, string strUser, int tenantId)
        {
            WebHooks? record = await _context.WebHooks.Where(x => x.TenantsId == tenantId && x.Id == id).FirstOrDefaultAsync();

            if (record == null)
            {
                return null;
            }

            record.DateLastUpdated = DateTime.UtcNow;
            record.LastUpdatedById = strUser;
            record.AccessKey = webHook.AccessKey;
            record.CustomPayload = webHook.CustomPayload;
            record.EventTopic = webHook.EventTopic;

            // Must be read before IsActive is overwritten below, or the old value is lost.
            var isChanging = record.IsActive != webHook.IsActive;

            record.IsActive = webHook.IsActive;
            record.MaxRetries = webHook.MaxRetries;
            record.PostEvent = webHook.PostEvent;
            record.EndPointUrl = webHook.EndPointUrl;

            record.RetryOnFail = webHook.RetryOnFail;

            _context.WebHooks.Update(record);
            await _context.SaveChangesAsync();

            if (!record.IsActive && isChanging is true)
            { 
                await _eventSubscriberService.UnRegister(record.Id, tenantId);
            }
            else if (record.IsActive && isChanging is true)
            {
                var subscriber = new EventSubscribers()
                {
                    SubscriberId = record.Id,
                    Topic = webHook.EventTopic,
                    TenantsId = tenantId,
                    SubscriberType = EventSubscriberTypes.WEBHOOK
                };

                await _eventSubscriberService.Register(subscriber, strUser, tenantId);
            }

            return record;

        }

        /// <summary>
        /// Untracked list of the tenant's hooks ordered by Id, empty when the tenant has none.
        /// </summary>
        public async Task<IEnumerable<WebHooks>> GetAll(int tenantId)
        {

            var webHooksQuery = await _context.WebHooks.AsNoTracking().Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id).ToListAsync();

            return webHooksQuery;
        }

        /// <summary>
        /// Returns -1 when no hook with this id belongs to the tenant, otherwise the id. The
        /// subscriber is unregistered before the row is removed.
        /// </summary>
        public async Task<int> Delete(int id, int tenantId)
        {
            var record = await _context.WebHooks.AsNoTracking().Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (record == null)
            {
                return -1;
            }

            await _eventSubscriberService.UnRegister(record.Id, tenantId);
            // The record was read without tracking; Remove attaches it and marks it deleted, so
            // SaveChangesAsync issues the delete.
            _context.Remove(record);
            await _context.SaveChangesAsync();
            return id;

        }

        /// <summary>
        /// Returns -1 when the tenant has no hook with this id. Otherwise it saves IsActive as
        /// true, registers the hook under its stored topic and returns the id.
        /// </summary>
        public async Task<int> Enable(int id, string strUser, int tenantId)
        {
            var record = await _context.WebHooks.AsNoTracking().Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (record == null)
            {
                return -1;
            }
            record.IsActive = true;
            // Update attaches the untracked entity and marks all its properties modified, so the
            // whole row is written back.
            _context.WebHooks.Update(record);
            await _context.SaveChangesAsync();

            var subscriber = new EventSubscribers()
            {
                SubscriberId = record.Id,
                Topic = record.EventTopic,
                TenantsId = tenantId,
                SubscriberType = EventSubscriberTypes.WEBHOOK
            };

            await _eventSubscriberService.Register(subscriber, strUser, tenantId);

            return id;
        }

        /// <summary>
        /// Returns -1 when not found. Otherwise it saves IsActive as false, unregisters by the
        /// hook's Id and returns the id.
        /// </summary>
        public async Task<int> Disable(int id, int tenantId)
        {
            var record = await _context.WebHooks.AsNoTracking().Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (record == null)
            { 
                return -1;
            }
            record.IsActive = false;
            _context.WebHooks.Update(record);
            await _context.SaveChangesAsync();

            await _eventSubscriberService.UnRegister(record.Id, tenantId);

            return id;
        }

        /// <summary>
        /// Returns empty when valid, otherwise newline-terminated messages. The topic is checked
        /// only when the endpoint is present, so a model missing both gets just the endpoint
        /// message.
        /// </summary>
        public static string Validate(WebhookBaseModel webHook)
        {
            var result = string.Empty;

            if (string.IsNullOrWhiteSpace(webHook.EndPointUrl))
            {
                result += "Webhook endpoint is required.\n";
            }
            else if (string.IsNullOrWhiteSpace(webHook.EventTopic))
            {
                result += "Webhook topic is required.\n";
            }

            return result;
        }

        /// <summary>
        /// Each typed handler forwards to HandleMessage, which works only through the IBaseEvent
        /// interface.
        /// </summary>
        public async Task Handle(BaseEvent message, CancellationToken cancellationToken)
        {
            await HandleMessage(message, cancellationToken);
        }

        public async Task Handle(StatusChangeEvent message, CancellationToken cancellationToken)
        {
            await HandleMessage(message, cancellationToken);
        }

        public async Task Handle(SeverityChangeEvent message, CancellationToken cancellationToken)
        {
            await HandleMessage(message, cancellationToken);
        }

        /// <summary>
        /// The tenant comes from the current request's user, not from the event. Hooks are filtered
        /// by tenant and IsActive in the query, then by exact Topic equality in memory.
        /// </summary>
        private async Task HandleMessage(IBaseEvent message, CancellationToken cancellationToken)
        {

            // With no HTTP context, the ?. chain passes null as the user name.
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name);

            var relevanthooks = await _context.WebHooks.AsNoTracking().Where(x => x.TenantsId == tenantId && x.IsActive).ToListAsync();

            foreach (var h in relevanthooks)
            {
                if (h.EventTopic == message.Topic)
                {
                    var retryCount = 0;
                    // Not awaited: CallHookAsync returns as soon as its thread starts, so this
                    // handler finishes before any request is sent.
                    CallHookAsync(message, h, retryCount);
                }
            }
        }

        /// <summary>
        /// Makes one delivery attempt on a new thread, where retryCount is the number of retries
        /// already made. With RetryOnFail and MaxRetries 2, failing posts run at counts 0, 1 and 2,
        /// and the failure at 2 is logged, for three posts in all.
        /// </summary>
        private void CallHookAsync(IBaseEvent message, WebHooks hook, int retryCount) 
        {
            var stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            // The async lambda is typed as Action, so invoking it returns at its first await and
            // the remainder continues without being awaited.
            Action action = async () => 
            {

                try
                {
                    using (var client = new HttpClient())
                    {
                        try
                        {
                            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                            if (!string.IsNullOrEmpty(hook.AccessKey))
                            {
                                // The access key is sent as a bearer token only when it is
                                // non-empty.
                                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + hook.AccessKey);
                            }                                                       

                            // A non-empty CustomPayload is sent as-is as JSON and takes precedence
                            // over PostEvent. Otherwise, PostEvent true sends the event serialized
                            // with Newtonsoft (reference loops ignored, MaxDepth 3), and false
                            // posts with no body.
                            var post = string.IsNullOrEmpty(hook.CustomPayload) ? 
                                hook.PostEvent ? 
                                await client.PostAsync(hook.EndPointUrl, new StringContent(
                                            JsonConvert.SerializeObject(
                                                message, 
                                                new JsonSerializerSettings() { 
                                                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore, MaxDepth = 3}), 
                                                System.Text.Encoding.UTF8, "application/json"))
                                : await client.PostAsync(hook.EndPointUrl, null)
                                : await client.PostAsync(hook.EndPointUrl, new StringContent(
                                    hook.CustomPayload, System.Text.Encoding.UTF8, "application/json"));

                            // Only a non-success status leads to a retry; an exception from the
                            // request goes to the catch below and is logged without retrying.
                            if (!post.IsSuccessStatusCode)
                            {
                                if (hook.RetryOnFail && (retryCount < hook.MaxRetries))
                                {
                                    retryCount++;
                                    // Each retry starts another thread at once, with no delay,
                                    // carrying the incremented count.
                                    CallHookAsync(message, hook, retryCount);
                                }
                                else
                                {
                                    // Reached when retries are off or the count has reached
                                    // MaxRetries.
                                    Console.WriteLine("WebhookFailed: {0} ({1})", (int)post.StatusCode, post.ReasonPhrase);
                                    _logger.LogError("WebhookFailed: {0} ({1})", (int)post.StatusCode, post.ReasonPhrase);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Webhook Error: {0} ({1})", ex.HResult, ex.Message);
                            _logger.LogError(ex, "Webhook Error: {0} ({1})", ex.HResult, ex.Message);
                        }

                    }
                }
                catch (Exception e)
                {
                    // Covers failures outside the inner try, such as creating or disposing the
                    // HttpClient.
                    Console.WriteLine("Webhook Error: {0} ({1})", e.HResult, e.Message);
                    _logger.LogError(e, "Webhook Error: {0} ({1})", e.HResult, e.Message);
                }

                stopWatch.Stop();

            };


            // The delegate runs on a dedicated foreground thread started here; this method returns
            // without waiting for it.
            System.Threading.ThreadStart methodWrapper = delegate { action.Invoke(); };
            var thread = new System.Threading.Thread(methodWrapper);
            thread.Start();

            return;
        }
    }
}
