/*
 * Stores and reads per-user push notifications through the data repository, and maps the entity
 * records to view models for callers. Creation stamps each record with the tenant and user taken
 * from the request context, along with UTC timestamps. The read queries filter on the Read flag,
 * and the two dismiss methods set that flag to true rather than deleting records, so unread counts
 * and lists shrink after a dismissal.
 */
using atlas.ViewModels;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class PushNotificationService : IPushNotificationService
{
    private readonly IAtlasDataRepository _dataRepository;
    /// <summary>
    /// The request context is read once in the constructor, so every record this instance creates
    /// carries the tenant and user from that request.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly IMapper _mapper;

    public PushNotificationService(IAtlasDataRepository atlasDataRepository, RequestContextAccessor requestContextAccessor,
        IMapper mapper)
    {
        _dataRepository = atlasDataRepository;
        _requestContext = requestContextAccessor.RequestContext;
        _mapper = mapper;
    }

    public async Task<PushNotificationViewModel?> CreateNotificationAsync(PushNotificationCreateModel pushNotification)
    {
        // Read and UserId come from the caller, while CreatedById comes from the request context,
        // so a notification can be created already read or addressed to a different user than its
        // creator.
        var newRecord = new pushNotification
        {
            Message = pushNotification.Message,
            UserId = pushNotification.UserId,
            Read = pushNotification.Read,
            NotificationType = pushNotification.NotificationType,
            ParentId = pushNotification.ParentId,
            ParentModule = pushNotification.ParentModule,
            Link = pushNotification.Link,
            TenantsId = _requestContext.TenantId,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow
        };

        await _dataRepository.AddOrUpdate(newRecord);
        // Mapping runs after AddOrUpdate, so any values the repository writes back onto the record
        // appear in the returned view model.
        return _mapper.Map<PushNotificationViewModel>(newRecord);
    }

    public async Task<PushNotificationViewModel?> GetNotificationByIdAsync(int notificationId)
    {
        var notification = await _dataRepository.Read<pushNotification>()
            .Where(notification => notification.Id == notificationId)
            .FirstOrDefaultAsync();

        // An unknown id yields null instead of an exception.
        if (notification == null)
        {
            return null;
        }

        return _mapper.Map<PushNotificationViewModel>(notification);
    }

    public async Task<int> GetUnreadCountByUserAsync(string userId)
    {
        var count = await _dataRepository.Read<pushNotification>()
            .Where(notification =>
                notification.UserId == userId &&
                notification.Read == false).CountAsync();

        return count;
    }

    public async Task<List<PushNotificationViewModel>> GetUnreadNotificationsByUserAsync(string userId)
    {
        // Ordering by NotificationType groups notifications of the same type together, but the
        // order within a type is not specified.
        var notifications = await _dataRepository.Read<pushNotification>()
            .Where(notification =>
                notification.UserId == userId &&
                notification.Read == false)
            .OrderBy(x => x.NotificationType)
            .ToListAsync();

        return _mapper.Map<List<PushNotificationViewModel>>(notifications);
    }

    public async Task<List<PushNotificationViewModel>> GetUnreadNotificationsByUserAndTypeAsync(string userId, string notificationType)
    {
        // Unlike the user-only query above, this one applies no ordering.
        var notifications = await _dataRepository.Read<pushNotification>()
            .Where(notification =>
                notification.Read == false &&
                notification.UserId == userId &&
                notification.NotificationType == notificationType
            ).ToListAsync();

        return _mapper.Map<List<PushNotificationViewModel>>(notifications);
    }

    public async Task DismissNotificationAsync(int notificationId)
    {
        var record = await _dataRepository.ReadRecordForUpdate<pushNotification>(notificationId);
        // An id with no matching record is ignored, and no error reaches the caller.
        if (record != null)
        {
            record.Read = true;
            await _dataRepository.AddOrUpdate(record);
        }
    }

    public async Task<int> DismissAllByUserAndTypeAsync(string userId, string notificationType)
    {
        var notifications = await _dataRepository.ReadAllRecordsForUpdate<pushNotification>(notification =>
            notification.UserId == userId &&
            notification.NotificationType == notificationType &&
            notification.Read == false);

        // Returns zero without saving when nothing unread matches. For example, calling twice for
        // the same user and type returns the marked count the first time and 0 the second.
        if (notifications == null || notifications.Count == 0)
        {
            return 0;
        }

        // The flags are set on the records returned by ReadAllRecordsForUpdate and saved together
        // in one AddOrUpdate call, and the returned count is how many were marked.
        notifications.ForEach(notification => notification.Read = true);
        await _dataRepository.AddOrUpdate<pushNotification>(notifications);
        return notifications.Count;
    }
}
