/*
 * ASP.NET Core middleware that buffers the response of PUT, DELETE and two-segment POST requests,
 * copies it back to the client and, on a 200 status, publishes the body as an event. The topic is
 * built from the first two path segments plus update, delete or create. An event is published only
 * when the topic service accepts the topic and the subscriber service reports subscribers for the
 * user's tenant. Services are resolved from a new scope on each request because the middleware
 * instance lives for the whole application.
 */
using Atlas.ServiceContracts;
using Atlas.Events.Implementations;
using Microsoft.AspNetCore.Http.Extensions;

namespace Atlas.Events {
    public class EventMiddleWare {
        private readonly RequestDelegate _next;
        private readonly IServiceProvider _serviceProvider;
        public EventMiddleWare(RequestDelegate next, IServiceProvider serviceProvider) {
            _next = next;
            _serviceProvider = serviceProvider;
        }

        public async Task InvokeAsync(HttpContext httpContext) {
            // Empty segments are dropped, so "/api/catalogs/" becomes ["api", "catalogs"], length
            // 2.
            string[] topicTokens = httpContext.Request.Path.Value.Split('/', StringSplitOptions.RemoveEmptyEntries);

            // POST qualifies only with exactly two segments, so "/api/catalogs" is handled while
            // "/api/catalogs/import" passes straight through.
            if (httpContext.Request.Method == "PUT" || httpContext.Request.Method == "DELETE" || (httpContext.Request.Method == "POST" && topicTokens.Length == 2)) {
                var response = httpContext.Response;
                var originalResponseBody = response.Body;

                using (var newResponseBody = new MemoryStream()) {
                    // Buffer the response so its body can be read after the pipeline has run
                    response.Body = newResponseBody;

                    try {
                        await _next(httpContext);
                    } finally {
                        // Restoring the real stream in finally keeps later writes going to the
                        // client; if _next throws, the exception leaves before any copy or
                        // publish.
                        response.Body = originalResponseBody;
                    }

                    newResponseBody.Seek(0, SeekOrigin.Begin);
                    var responseBodyText = await new StreamReader(newResponseBody).ReadToEndAsync();
                    // Rewound a second time because reading left the position at the end, where
                    // CopyToAsync would copy nothing; the reader is left undisposed, since
                    // disposing it would also close newResponseBody.
                    newResponseBody.Seek(0, SeekOrigin.Begin);
                    await newResponseBody.CopyToAsync(originalResponseBody);

                    // Only an exact 200 publishes; 201 or 204 responses send no event.
                    if (httpContext.Response.StatusCode == Microsoft.AspNetCore.Http.StatusCodes.Status200OK) {

                        //construct the topic name
                        string topic = topicTokens[0] + "." + topicTokens[1];
                        // Every method admitted above hits a case, so the plain two-part topic is
                        // always replaced; PUT /api/catalogs/7 gives "api.catalogs.update".
                        switch(httpContext.Request.Method) {
                            case "PUT":
                                topic = topicTokens[0] + "." + topicTokens[1] + ".update";
                                break;
                            case "DELETE":
                                topic = topicTokens[0] + "." + topicTokens[1] + ".delete";
                                break;
                            case "POST":
                                topic = topicTokens[0] + "." + topicTokens[1] + ".create";
                                break;
                        }

                        using (var scope = _serviceProvider.CreateScope()) {
                            var userService = scope.ServiceProvider.GetService<IUserService>();
                            var tenantId = await userService!.GetUserTenantByUserName(httpContext.User.Identity.Name);
                            var eventTopicService = scope.ServiceProvider.GetService<IEventTopicService>();
                            var isValid = eventTopicService!.IsValid(topic);

                            var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>();
                            // Both checks run even when the topic is rejected, and publishing
                            // needs both to pass.
                            var hasSubscribers = eventSubscriberService!.HasSubscribers(topic, tenantId).Result;
                            if (isValid && hasSubscribers) {
                                var userService2 = scope.ServiceProvider.GetService<IUserService>();
                                var userid = await userService2!.GetUserIdByUserName(httpContext.User.Identity.Name);
                                var eventPublishService = scope.ServiceProvider.GetService<IEventPublishingService>();

                                // Data is the raw response text; each event gets a new Guid and a
                                // local DateTime.Now timestamp.
                                BaseEvent publishEvent = new BaseEvent() {
                                    Data = responseBodyText,
                                    EventId = Guid.NewGuid(),
                                    Source = httpContext.Request.Path,
                                    Topic = topic,
                                    DateCreated = DateTime.Now,
                                    UserId = userid,
                                    TenantsId = tenantId
                                };

                                await eventPublishService!.PublishEvent(publishEvent);
                            }
                        }
                    }
                }
            } else {
                // Other requests pass through without buffering or events.
                await _next(httpContext);
            }

        }
    }
}
