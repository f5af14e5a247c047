using Atlas.Application.Entities;
using System;
using System.Threading;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Thread-level provider for request context that works for both HTTP and background requests
    /// </summary>
    public class ThreadLevelRequestContextProvider
    {
        // AsyncLocal ensures context flows through async/await operations
        private static readonly AsyncLocal<RequestContext?> CurrentContext = new AsyncLocal<RequestContext?>();

        /// <summary>
        /// Get the current request context (null if none is set)
        /// </summary>
        public RequestContext? Current => CurrentContext.Value;

        /// <summary>
        /// Set the current request context and return a disposable scope
        /// </summary>
        public IDisposable SetCurrent(RequestContext data)
        {
            // The previous value is captured so nested scopes restore the outer context rather
            // than clearing it.
            var originalValue = CurrentContext.Value;
            // A null argument throws before the value changes, so a failed call leaves the current
            // context untouched.
            CurrentContext.Value = data ?? throw new ArgumentNullException(nameof(data));

            // Return a cleanup action that restores the original value
            return new ContextCleanup(() => CurrentContext.Value = originalValue);
        }

        /// <summary>
        /// Cleanup handler that restores the original context when disposed
        /// </summary>
        private sealed class ContextCleanup : IDisposable
        {
            /// <summary>
            /// The restore runs at most once, so disposing a scope twice cannot overwrite a newer
            /// context set in between.
            /// </summary>
            private readonly Action _cleanupAction;
            private bool _disposed;

            public ContextCleanup(Action cleanupAction)
            {
                _cleanupAction = cleanupAction ?? throw new ArgumentNullException(nameof(cleanupAction));
            }

            public void Dispose()
            {
                // AsyncLocal changes made here only affect the current execution context and its
                // children, not a caller that already returned.
                if (!_disposed)
                {
                    _cleanupAction();
                    _disposed = true;
                }
            }
        }
    }
}
