using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// Controller for managing and retrieving push notifications.
/// </summary>
[Authorize]
[Route("/api/pushNotifications")]
public class PushNotificationsController : Controller
{
    private readonly IPushNotificationService _pushNotificationService;
    private readonly IUserService _userService;

    public PushNotificationsController(IPushNotificationService pushNotificationService, IUserService userService)
    {
        _pushNotificationService = pushNotificationService;
        _userService = userService;
    }

    // A user reads and dismisses only the notifications addressed to them.
    private async Task<bool> IsCaller(string? userId) => userId == await _userService.GetUserIdByUserName(User.Identity!.Name!);

    /// <summary>
    /// Creates a new push notification with the specified details.
    /// </summary>
    /// <param name="pushNotification">The push notification details to create.</param>
    /// <returns>Returns the created push notification details if successful, or error details if not.</returns>
    [HttpPost]
    public async Task<ActionResult<PushNotificationViewModel>> Create([FromBody] PushNotificationCreateModel pushNotification)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        return Ok(await _pushNotificationService.CreateNotificationAsync(pushNotification));        
    }

    /// <summary>
    /// Retrieves the details of a push notification by its ID.
    /// </summary>
    /// <param name="notificationId">The unique identifier of the push notification.</param>
    /// <returns>Returns the push notification details if found, or an appropriate error message if not.</returns>
    [HttpGet("/api/pushNotifications/id/{notificationId}")]
    public async Task<ActionResult<PushNotificationViewModel>> GetNotificationById(int notificationId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        var notification = await _pushNotificationService.GetNotificationByIdAsync(notificationId);
        if (notification == null || !await IsCaller(notification.UserId))
            return NotFound();
        return Ok(notification);
    }

    /// <summary>
    /// Retrieves the count of unread push notifications for a specific user by their user ID.
    /// </summary>
    /// <param name="userId">The unique identifier of the user.</param>
    /// <returns>Returns the count of unread push notifications for the specified user.</returns>
    [HttpGet("/api/pushNotifications/unreadCountByUser/{userId}")]
    public async Task<ActionResult<int>> GetUnreadCountByUser(string userId)
    {
        if (!await IsCaller(userId))
            return Forbid();
        return await _pushNotificationService.GetUnreadCountByUserAsync(userId);
    }

    /// <summary>
    /// Retrieves a list of unread push notifications for a specific user by their user ID.
    /// </summary>
    /// <param name="userId">The unique identifier of the user.</param>
    /// <returns>Returns a list of unread push notifications for the specified user.</returns>
    [HttpGet("/api/pushNotifications/filterByUser/{userId}")]
    public async Task<ActionResult<List<PushNotificationViewModel>>> GetUnreadNotificationsByUser(string userId)
    {       
        if (!await IsCaller(userId))
            return Forbid();
        return Ok(await _pushNotificationService.GetUnreadNotificationsByUserAsync(userId));
    }

    /// <summary>
    /// Retrieves unread notifications for a specific user and notification type.
    /// </summary>
    /// <param name="userId">The unique identifier of the user.</param>
    /// <param name="notificationType">The type of notification to retrieve.</param>
    /// <returns>Returns a list of unread notifications for the specified user and notification type.</returns>
    [HttpGet("/api/pushNotifications/filterByUserAndType/{userId}/{notificationType}")]
    public async Task<ActionResult<List<PushNotificationViewModel>>> GetUnreadNotificationsByUserAndNotificationType(string userId, string notificationType)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        if (!await IsCaller(userId))
            return Forbid();
        return Ok(await _pushNotificationService.GetUnreadNotificationsByUserAndTypeAsync(userId, notificationType));        
    }

    /// <summary>
    /// Dismisses a specific push notification by its ID.
    /// </summary>
    /// <param name="notificationId">The unique identifier of the push notification to dismiss.</param>
    /// <returns>Returns an HTTP status code indicating the success or failure of the operation.</returns>
    [HttpGet("/api/pushNotifications/dismiss/{notificationId}")]
    public async Task<ActionResult> Dismiss(int notificationId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        var notification = await _pushNotificationService.GetNotificationByIdAsync(notificationId);
        if (notification != null && !await IsCaller(notification.UserId))
            return NotFound();
        await _pushNotificationService.DismissNotificationAsync(notificationId);
        return Ok();
    }

    /// <summary>
    /// Dismisses all notifications for a specific user and notification type.
    /// </summary>
    /// <param name="userId">The unique identifier of the user.</param>
    /// <param name="notificationType">The type of notifications to dismiss.</param>
    /// <returns>The number of notifications dismissed.</returns>
    [HttpGet("/api/pushNotifications/dismissAll/{userId}/{notificationType}")]
    public async Task<ActionResult<int>> DismissAllByUserAndNotificationType(string userId, string notificationType)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        if (!await IsCaller(userId))
            return Forbid();
        return Ok(await _pushNotificationService.DismissAllByUserAndTypeAsync(userId, notificationType));        
    }
}
