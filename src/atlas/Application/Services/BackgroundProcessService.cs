/*
 * Keeps the database record of each queued background job and sends its user-facing notices.
 * StartProcessAsync inserts a record in status Running. RunProcessAsync, CompleteProcessAsync and
 * FailProcessAsync later find that record again by RequestId, set its Status, save it, and then
 * hand it to SendProcessNotificationAsync. That method posts to the news feed, creates a push
 * notification and finally calls SetNotifyProcessAsync to set NotifiedAtCompletion. Tenant and
 * user ids for every write come from the RequestContext captured when the service is built, and
 * the remaining methods query records by status, start time, id or RequestId.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Text.Json;

namespace Atlas.Application.Services
{
    public class BackgroundProcessService : IBackgroundProcessService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IPushNotificationService _notificationService;
        private readonly ILogger<BackgroundProcessService> _logger;
        private readonly INewsFeedService _newsFeedService;
        /// <summary>
        /// The event type and module name are stamped on news feed posts. The module name also tags
        /// the push notification's parent, so both the post and the notice point back at the
        /// BackgroundProcess record.
        /// </summary>
        private const string BackgroundProcessPostType = "Notification";
        private const string BackgroundProcessModuleName = "BackgroundProcess";

        public BackgroundProcessService(
            IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor,
            IPushNotificationService notificationService,
            ILogger<BackgroundProcessService> logger,
            INewsFeedService newsFeedService)
        {
            _dataRepository = dataRepository;
            // The context is read once here, so every record this instance writes carries the
            // tenant and user that were current when the instance was resolved, not at the time of
            // each call.
            _requestContext = requestContextAccessor.RequestContext;
            _notificationService = notificationService;
            _logger = logger;
            _newsFeedService = newsFeedService;
        }

        public async Task<BackgroundProcess> StartProcessAsync(BackgroundRequest backgroundRequest)
        {
            // RequestId is stored as the Guid's string form, and it is the key all later status
            // methods search on. ServiceType keeps only the short type name, Parameters are kept
            // as JSON text, and NotifiedAtCompletion starts false.
            var process = new BackgroundProcess
            {
                RequestId = backgroundRequest.RequestId.ToString(),
                ServiceType = backgroundRequest.ServiceType.Name,
                MethodName = backgroundRequest.MethodName,
                Status = "Running",
                StartTime = DateTime.UtcNow,
                Parameters = JsonSerializer.Serialize(backgroundRequest.Parameters),
                ShouldNotify = backgroundRequest.ShouldNotify,
                NotifiedAtCompletion = false,
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId,
                DateLastUpdated = DateTime.UtcNow,
                NotificationMessage = backgroundRequest.NotificationMessage
            };

            // The record is saved before returning so that the processor's later calls by
            // RequestId can find it.
            await _dataRepository.AddOrUpdate<BackgroundProcess>(process);

            return process;
        }

        private async Task SendProcessNotificationAsync(BackgroundProcess process, string? customMessage = null)
        {
            // A job queued with ShouldNotify false produces no post and no push notification from
            // any of its status changes.
            if (process.ShouldNotify)
            {
                // Any failure in the three steps below is logged and swallowed, so the status the
                // caller already saved stays in place and the caller never sees the error. A
                // failure before the last step leaves NotifiedAtCompletion unchanged.
                try
                {
                    // RecordId uses the Id of a record read back from the repository. EventDate is
                    // the job's start time, even when the post announces completion or failure.
                    var postItem = new atlas.Models.Posts
                    {
                        EventType = BackgroundProcessPostType,
                        Module = BackgroundProcessModuleName,
                        RecordId = process.Id,
                        EventDate = process.StartTime,
                        EventUserId = process.CreatedById,
                        Title = customMessage,
                        CreatedById = _requestContext.UserId,
                        LastUpdatedById = _requestContext.UserId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        TenantsId = _requestContext.TenantId
                    };
                    
                    await _newsFeedService.NewsPost(postItem);
                    
                    // The notice goes to the current request user, not necessarily to
                    // process.CreatedById, and Link is left empty.
                    await _notificationService.CreateNotificationAsync(new PushNotificationCreateModel
                    {
                        Message = customMessage,
                        UserId = _requestContext.UserId,
                        Read = false,
                        NotificationType = EnumDescriptionHelper<IPushNotificationService.NotificationType>.GetEnumDescription(IPushNotificationService.NotificationType.Post),
                        ParentId = process.Id,
                        ParentModule = BackgroundProcessModuleName,
                        Link = ""
                    });
                    
                    // This reads the record again by RequestId and sets NotifiedAtCompletion to
                    // true, and it is reached only after both sends have succeeded.
                    await SetNotifyProcessAsync(process.RequestId, true);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Background Process: Failed to send notification for RequestId: {RequestId}: {ServiceType}.{MethodName}", process.RequestId, process.ServiceType, process.MethodName);
                }
            }
        }

        public async Task<bool> RunProcessAsync(string requestId)
        {
            // If several records match, the first one returned wins. If none match, nothing is
            // changed, yet the method still returns true, so the result cannot reveal a missing
            // record.
            var process = (await _dataRepository.ReadAllRecordsForUpdate<BackgroundProcess>(p => p.RequestId == requestId)).FirstOrDefault();
            if (process != null)
            {
                process.Status = "Running";
                process.LastUpdatedById = _requestContext.UserId;
                process.DateLastUpdated = DateTime.UtcNow;

                await _dataRepository.AddOrUpdate<BackgroundProcess>(process);
                // Status is saved before the notice goes out. With NotificationMessage "Export"
                // and RequestId abc, the text reads "Background process Export (RequestId:abc) has
                // been queued." An empty message falls back to ServiceType.MethodName.
                await SendProcessNotificationAsync(process,
                    !string.IsNullOrEmpty(process.NotificationMessage)
                        ? $"Background process {process.NotificationMessage} (RequestId:{process.RequestId}) has been queued."
                        : $"Background process {process.ServiceType}.{process.MethodName} (RequestId:{process.RequestId}) has been queued.");
            }
            return true;
        }

        public async Task<bool> CompleteProcessAsync(string requestId)
        {
            var process = (await _dataRepository.ReadAllRecordsForUpdate<BackgroundProcess>(p => p.RequestId == requestId)).FirstOrDefault();
            if (process != null)
            {
                // EndTime marks the finish while StartTime from StartProcessAsync is left as is,
                // so EndTime minus StartTime gives the run time.
                process.Status = "Completed";
                process.EndTime = DateTime.UtcNow;
                process.LastUpdatedById = _requestContext.UserId;
                process.DateLastUpdated = DateTime.UtcNow;

                await _dataRepository.AddOrUpdate<BackgroundProcess>(process);
                await SendProcessNotificationAsync(process,
                    !string.IsNullOrEmpty(process.NotificationMessage)
                        ? $"Background process {process.NotificationMessage} (RequestId:{process.RequestId}) completed successfully."
                        : $"Background process {process.ServiceType}.{process.MethodName} (RequestId:{process.RequestId}) completed successfully.");
            }
            return true;
        }

        /// <summary>
        /// Only the notified flag and the update stamps change here, and Status is left alone.
        /// SendProcessNotificationAsync calls this with true, and the processor calls it with false
        /// after a job that was queued without notifications.
        /// </summary>
        public async Task<bool> SetNotifyProcessAsync(string requestId, bool notified)
        {
            var process = (await _dataRepository.ReadAllRecordsForUpdate<BackgroundProcess>(p => p.RequestId == requestId)).FirstOrDefault();
            if (process != null)
            {
                process.NotifiedAtCompletion = notified;
                process.LastUpdatedById = _requestContext.UserId;
                process.DateLastUpdated = DateTime.UtcNow;
                await _dataRepository.AddOrUpdate<BackgroundProcess>(process);
            }
            return true;
        }

        public async Task<bool> FailProcessAsync(string requestId, string errorMessage)
        {
            var process = (await _dataRepository.ReadAllRecordsForUpdate<BackgroundProcess>(p => p.RequestId == requestId)).FirstOrDefault();
            if (process != null)
            {
                // ErrorMessage holds the text the caller passes; the processor passes the caught
                // exception's Message.
                process.Status = "Failed";
                process.EndTime = DateTime.UtcNow;
                process.ErrorMessage = errorMessage;
                process.LastUpdatedById = _requestContext.UserId;
                process.DateLastUpdated = DateTime.UtcNow;

                await _dataRepository.AddOrUpdate<BackgroundProcess>(process);
                // The notice flow matches completion but uses a shorter format: "Background
                // process Export abc failed." when a message is set.
                await SendProcessNotificationAsync(process,
                    !string.IsNullOrEmpty(process.NotificationMessage)
                        ? $"Background process {process.NotificationMessage} {process.RequestId} failed."
                        : $"Background process {process.ServiceType}.{process.MethodName} ({process.RequestId}) failed.");
            }
            return true;
        }

        public async Task<List<BackgroundProcess>> GetRunningProcessesAsync()
        {
            // Lists the records still in status Running, newest start first. The filter and the
            // sort run in the database through ToListAsync.
            return await _dataRepository.Read<BackgroundProcess>()
                .Where(p => p.Status == "Running")
                .OrderByDescending(p => p.StartTime)
                .ToListAsync();
        }

        public async Task<List<BackgroundProcess>> GetCompletedProcessesAsync(DateTime? startDate = null, DateTime? endDate = null)
        {
            // Completed and Failed both count as finished here.
            var query = _dataRepository.Read<BackgroundProcess>()
                .Where(p => p.Status == "Completed" || p.Status == "Failed");

            // Both bounds are inclusive and compare StartTime, not EndTime. With endDate at
            // midnight, a job that started at 10:00 that same day is left out.
            if (startDate.HasValue)
                query = query.Where(p => p.StartTime >= startDate);
            if (endDate.HasValue)
                query = query.Where(p => p.StartTime <= endDate);

            return await query.OrderByDescending(p => p.StartTime).ToListAsync();
        }

        /// <summary>
        /// Looks a record up by its numeric key, as opposed to the Guid string RequestId that the
        /// other lookups use.
        /// </summary>
        public async Task<BackgroundProcess?> GetProcessByIdAsync(int id)
        {
            return await _dataRepository.ReadRecordForUpdate<BackgroundProcess>(id);
        }

        public async Task<BackgroundProcess?> GetProcessByRequestIdAsync(string requestId)
        {
            // Returns null when no record carries this RequestId. That is the case until the
            // processor has dequeued the job and called StartProcessAsync.
            var processes = await _dataRepository.ReadAllRecordsForUpdate<BackgroundProcess>(p => p.RequestId == requestId);
            return processes.FirstOrDefault();
        }
    }
}
