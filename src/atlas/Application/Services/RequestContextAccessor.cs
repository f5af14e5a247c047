using Atlas.Application.Entities;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Atlas.Application.Services{
    /// <summary>
    /// Accessor service to retrieve the current RequestContext with caching
    /// </summary>
    public class RequestContextAccessor
    {
        // Thread-level context provider for background jobs
        private readonly ThreadLevelRequestContextProvider _backgroundProvider;

        private readonly IServiceProvider _serviceProvider;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private RequestContext _resolvedRequestContext;
        private bool _isResolved = false;

        public RequestContextAccessor(
            ThreadLevelRequestContextProvider backgroundProvider,
            IServiceProvider serviceProvider,
            IHttpContextAccessor httpContextAccessor)
        {
            _backgroundProvider = backgroundProvider;
            _serviceProvider = serviceProvider;
            _httpContextAccessor = httpContextAccessor;
        }
        /// <summary>
        /// Gets the current RequestContext - resolved lazily and cached for performance
        /// </summary>
        public RequestContext RequestContext
        {
            get
            {
                // Resolution happens once per accessor instance; the first read wins, even if the
                // background context is set or cleared afterwards.
                if (!_isResolved)
                {
                    // Check background context first (for jobs and background processing)
                    var backgroundContext = _backgroundProvider.Current;
                    // The background context takes precedence, so a job scope set inside an HTTP
                    // request overrides the request's own context.
                    if (backgroundContext != null)
                    {
                        _resolvedRequestContext = backgroundContext;
                    }
                    // Then check HTTP context (for API requests)
                    else if (_httpContextAccessor.HttpContext != null)
                    {
                        // Outside a request scope this may return null; the null is cached like
                        // any other result.
                        _resolvedRequestContext = _serviceProvider.GetService<RequestContext>();
                    }
                    else
                    {
                        // No context of either kind: callers receive null and must not dereference
                        // it.
                        _resolvedRequestContext = null;
                    }
                    _isResolved = true;
                }
                return _resolvedRequestContext;
            }
        }
    }
}
