/*
 * Declares per-user push notifications: creation, fetching by id, unread counts, and unread lists,
 * optionally filtered by type. It also declares dismissal of one notification, or of all a user's
 * notifications of one type.
 */
using atlas.ViewModels;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using System.Threading.Tasks;

namespace Atlas.Application.Interfaces
{
    public interface IPushNotificationService
    {
        /// <summary>
        /// Lists four notification kinds, though the type-filtered methods take notificationType as
        /// a string.
        /// </summary>
        enum NotificationType
        {
            Post,
            Comment,
            Workflow,
            Assignment
        }

        Task<PushNotificationViewModel> CreateNotificationAsync(PushNotificationCreateModel pushNotification);
        Task<PushNotificationViewModel> GetNotificationByIdAsync(int notificationId);
        Task<int> GetUnreadCountByUserAsync(string userId);
        Task<List<PushNotificationViewModel>> GetUnreadNotificationsByUserAsync(string userId);
        Task<List<PushNotificationViewModel>> GetUnreadNotificationsByUserAndTypeAsync(string userId, string notificationType);
        Task DismissNotificationAsync(int notificationId);
        Task<int> DismissAllByUserAndTypeAsync(string userId, string notificationType);

    }
}
