using System.Threading.Channels;
using Atlas.Application.Entities;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Queues a call of T's method for BackgroundProcessor, to run under the given request
    /// context. With a notification message the user is told when the work ends.
    /// </summary>
    public static class BackgroundRequestChannelExtensions
    {
        public static ValueTask QueueBackgroundWorkAsync<T>(this ChannelWriter<BackgroundRequest> writer,
            string methodName, RequestContext context, params object[] parameters)
        {
            return writer.WriteAsync(new BackgroundRequest
            {
                Context = context,
                ServiceType = typeof(T),
                MethodName = methodName,
                Parameters = parameters
            });
        }

        public static ValueTask QueueBackgroundWorkAsync<T>(this ChannelWriter<BackgroundRequest> writer,
            string methodName, string notificationMessage, RequestContext context, params object[] parameters)
        {
            return writer.WriteAsync(new BackgroundRequest
            {
                Context = context,
                ServiceType = typeof(T),
                MethodName = methodName,
                Parameters = parameters,
                ShouldNotify = true,
                NotificationMessage = notificationMessage
            });
        }
    }
}
