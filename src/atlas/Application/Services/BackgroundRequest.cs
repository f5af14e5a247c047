/*
 * Carries a service type, method name and argument array for a call to run in the background,
 * along with the request context it runs under, a fresh id, its UTC creation time and optional
 * notification text.
 */
using Atlas.Application.Entities;
using System;

namespace Atlas.Application.Services
{
    public class BackgroundRequest
    {
        public Guid RequestId { get; set; } = Guid.NewGuid();
        public RequestContext Context { get; set; } = new RequestContext();
        public Type ServiceType { get; set; }
        public string MethodName { get; set; }
        public object[] Parameters { get; set; }
        public DateTime Timestamp { get; set; } = DateTime.UtcNow;
        public bool ShouldNotify { get; set; }
        public string NotificationMessage { get; set; } = string.Empty;

        /// <summary>
        /// Valid only when a context is present and carries a non-empty UserId.
        /// </summary>
        public bool IsValid => Context != null && !string.IsNullOrEmpty(Context.UserId);

        public override string ToString()
        {
            return $"Request {RequestId} at {Timestamp} with Calling method: {MethodName}; Parameters: '{Parameters?.ToString() ?? "null"}'";
        }
    }
}
