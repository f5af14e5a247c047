/*
 * Runs service methods later, on a single hosted worker, instead of inside the request that asked
 * for them. The extension methods pack a service type, method name, arguments and the caller's
 * RequestContext into a BackgroundRequest, write it to a channel and return its RequestId.
 * BackgroundProcessor reads that channel one request at a time, sets the stored context and opens
 * a DI scope. It then records the job through IBackgroundProcessService and invokes the named
 * method by reflection under a timeout. Afterwards it marks the job completed, or failed if
 * anything throws. MemoryMetrics and the memory helpers sample process memory and GC counts into a
 * bounded history.
 */
using System.Reflection;
using System.Threading.Channels;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Atlas.Application.Services
{
    public static class BackgroundProcessingExtensions
    {
        /// <summary>
        /// Queues with notifications on and an empty message, so the notices name the job as
        /// ServiceType.MethodName.
        /// </summary>
        public static async Task<Guid> QueueBackgroundWorkAsync<TService>(
            this ChannelWriter<BackgroundRequest> channel,
            string methodName,
            RequestContext requestContext,
            params object[] parameters)
        {
            return await QueueBackgroundWorkInternal<TService>(channel, methodName, requestContext, string.Empty, true, parameters);
        }

        /// <summary>
        /// Same as the overload above, with the notification's text given after the method name.
        /// </summary>
        public static async Task<Guid> QueueBackgroundWorkAsync<TService>(
            this ChannelWriter<BackgroundRequest> channel,
            string methodName,
            string notificationMessage,
            RequestContext requestContext,
            params object[] parameters)
        {
            return await QueueBackgroundWorkInternal<TService>(channel, methodName, requestContext, notificationMessage, true, parameters);
        }

        /// <summary>
        /// Queues with ShouldNotify false: the job still gets a record and runs, but no post or
        /// push notification is sent for it.
        /// </summary>
        public static async Task<Guid> QueueBackgroundWorkDoNotNotifyAsync<TService>(
            this ChannelWriter<BackgroundRequest> channel,
            string methodName,
            RequestContext requestContext,
            params object[] parameters)
        {
            return await QueueBackgroundWorkInternal<TService>(channel, methodName, requestContext, string.Empty, false, parameters);
        }

        private static async Task<Guid> QueueBackgroundWorkInternal<TService>(
            this ChannelWriter<BackgroundRequest> channel,
            string methodName,
            RequestContext requestContext,
            string notificationMessage,
            bool shouldNotify,
            params object[] parameters)
        {
            // The arguments are kept as object references and are bound to the method's parameters
            // only when the processor runs it. Their count, order and types must therefore match
            // methodName at run time; nothing checks them here.
            var request = new BackgroundRequest
            {
                RequestId = Guid.NewGuid(),
                ServiceType = typeof(TService),
                MethodName = methodName,
                Context = requestContext,
                Parameters = parameters,
                Timestamp = DateTime.UtcNow,
                NotificationMessage = notificationMessage,
                ShouldNotify = shouldNotify
            };

            // An invalid request throws here before anything is written, so nothing is queued and
            // no record exists.
            if (!request.IsValid)
            {
                throw new ArgumentException("RequestContext is not valid");
            }

            // For a bounded channel this waits until there is room. The returned RequestId only
            // becomes findable in the database once the processor has dequeued the request and
            // created its record.
            await channel.WriteAsync(request);
            return request.RequestId;
        }
    }

    /// <summary>
    /// Holds one memory sample. Sizes are whole megabytes from integer division, and the collection
    /// counts are totals since the process started, so growth is the difference between two
    /// samples.
    /// </summary>
    public class MemoryMetrics
    {
        public long WorkingSetMB { get; set; }
        public long PrivateMemoryMB { get; set; }
        public long VirtualMemoryMB { get; set; }
        public int Gen0Collections { get; set; }
        public int Gen1Collections { get; set; }
        public int Gen2Collections { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class BackgroundProcessor : BackgroundService
    {
        private readonly ChannelReader<BackgroundRequest> _channelReader;
        private readonly IServiceProvider _serviceProvider;
        private readonly ILogger<BackgroundProcessor> _logger;
        private readonly ThreadLevelRequestContextProvider _threadLevelRequestContextProvider;
        /// <summary>
        /// A count of one lets at most one job hold the lock at a time.
        /// </summary>
        private readonly SemaphoreSlim _processingLock = new SemaphoreSlim(1, 1);
        private readonly BackgroundProcessorOptions _options;
        private readonly Timer _memoryMonitorTimer;
        /// <summary>
        /// Newest samples sit at the tail, and CollectMemoryMetrics trims the queue to
        /// _maxHistorySize.
        /// </summary>
        private readonly ConcurrentQueue<MemoryMetrics> _memoryHistory = new();
        private readonly int _maxHistorySize = 1000; // Keep last 1000 measurements

        public BackgroundProcessor(
            ChannelReader<BackgroundRequest> channelReader,
            IServiceProvider serviceProvider,
            ILogger<BackgroundProcessor> logger,
            ThreadLevelRequestContextProvider threadLevelRequestContextProvider,
            IOptions<BackgroundProcessorOptions> options)
        {
            _channelReader = channelReader;
            _serviceProvider = serviceProvider;
            _logger = logger;
            _threadLevelRequestContextProvider = threadLevelRequestContextProvider;
            _options = options.Value;
        }

        private void CollectMemoryMetrics(object? state)
        {
            // The object state parameter fits a timer callback. Any exception is swallowed, so a
            // failed sample never leaves this method.
            try
            {
                var process = Process.GetCurrentProcess();
                
                // Integer division rounds down, so 1,610,612,736 bytes divided by 1,048,576 gives
                // 1536 MB.
                var metrics = new MemoryMetrics
                {
                    WorkingSetMB = process.WorkingSet64 / (1024 * 1024),
                    PrivateMemoryMB = process.PrivateMemorySize64 / (1024 * 1024),
                    VirtualMemoryMB = process.VirtualMemorySize64 / (1024 * 1024),
                    Gen0Collections = GC.CollectionCount(0),
                    Gen1Collections = GC.CollectionCount(1),
                    Gen2Collections = GC.CollectionCount(2),
                    Timestamp = DateTime.UtcNow
                };
                
                // The sample is enqueued first, then entries are dropped from the head until at
                // most 1000 remain, so the oldest samples go first.
                _memoryHistory.Enqueue(metrics);
                
                // Keep only the last N measurements
                while (_memoryHistory.Count > _maxHistorySize)
                {
                    _memoryHistory.TryDequeue(out _);
                }
                
                var memoryPressure = metrics.WorkingSetMB;
                var warningThreshold = _options.MaxMemoryMB * 0.8;
                
                AnalyzeMemoryTrends();
            }
            catch (Exception)
            {
            }
        }
        
        private void AnalyzeMemoryTrends()
        {
            // Needs ten samples and returns with fewer. The trend is MB per minute between the
            // oldest and the newest of the last ten: going from 500 MB to 560 MB over 5 minutes
            // gives 12. The Gen2 figure counts full collections over the same window.
            var recent = _memoryHistory.TakeLast(10).ToList();
            if (recent.Count < 10) return;
            
            // Calculate trends
            var memoryTrend = (recent.Last().WorkingSetMB - recent.First().WorkingSetMB) / 
                             (recent.Last().Timestamp - recent.First().Timestamp).TotalMinutes;
            
            var gen2GrowthRate = recent.Last().Gen2Collections - recent.First().Gen2Collections;
        }
        
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // The loop takes one request at a time, so each job finishes or fails before the next
            // one is read, and cancelling stoppingToken ends the loop.
            await foreach (var request in _channelReader.ReadAllAsync(stoppingToken))
            {
                // The job and its failure record run as the request that queued it.
                using var requestContextScope = _threadLevelRequestContextProvider.SetCurrent(request.Context);
                try
                {
                    // Waiting on stoppingToken lets shutdown interrupt the wait.
                    await _processingLock.WaitAsync(stoppingToken);
                    
                    // The job's token fires after ProcessTimeoutMinutes (30 by default) or on
                    // shutdown, whichever comes first. Only the invoked method sees this token, so
                    // it stops only work that takes and checks a CancellationToken.
                    using var cts = new CancellationTokenSource(TimeSpan.FromMinutes(_options.ProcessTimeoutMinutes));
                    using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(stoppingToken, cts.Token);
                    
                    // A fresh scope per job gives it its own scoped services, including the
                    // IBackgroundProcessService used for its record. The scope is disposed when
                    // the try block exits.
                    using var scope = _serviceProvider.CreateScope();
                    var backgroundProcessService = scope.ServiceProvider.GetRequiredService<IBackgroundProcessService>();
                    
                    // The record must exist before RunProcessAsync and the later status calls,
                    // because they all look it up by RequestId.
                    var process = await backgroundProcessService.StartProcessAsync(request);
                    if(request.ShouldNotify)
                        await backgroundProcessService.RunProcessAsync(request.RequestId.ToString());
                    
                    await ProcessRequestAsync(scope.ServiceProvider, request, linkedCts.Token);
                    
                    // This is reached only if the method finished without throwing.
                    if(request.ShouldNotify)
                        await backgroundProcessService.CompleteProcessAsync(request.RequestId.ToString());
                    else
                        await backgroundProcessService.SetNotifyProcessAsync(request.RequestId.ToString(), false);
                }
                catch(Exception ex)
                {
                    // A new scope is needed because the try block's scope was already disposed
                    // when control left that block. A failure here is logged rather than rethrown,
                    // so the loop keeps reading.
                    try
                    {
                        using var scope = _serviceProvider.CreateScope();
                        var backgroundProcessService = scope.ServiceProvider.GetRequiredService<IBackgroundProcessService>();
                        await backgroundProcessService.FailProcessAsync(request.RequestId.ToString(), ex.Message);
                    }
                    catch (Exception failEx)
                    {
                        _logger.LogError(failEx, "BackgroundProcess: Failed to record failure for RequestId: {RequestId}", request.RequestId);
                    }
                    _logger.LogError(ex, "BackgroundProcess: Failed to start process for RequestId: {RequestId}: {ServiceType}.{MethodName}", 
                        request.RequestId, request.ServiceType, request.MethodName);
                }
                finally
                {
                    // Releases the slot taken by WaitAsync so the next request can run.
                    _processingLock.Release();
                }
            }
        }

        private async Task ProcessRequestAsync(IServiceProvider scopedProvider, BackgroundRequest request, CancellationToken stoppingToken)
        {
            try
            {
                // The method runs on an instance resolved from the job's scope, so ServiceType
                // must be registered in DI.
                var service = scopedProvider.GetRequiredService(request.ServiceType);
                // GetMethod finds a public method by name, and an overloaded name makes it throw
                // AmbiguousMatchException.
                var method = request.ServiceType.GetMethod(request.MethodName);
                if (method == null)
                {
                    throw new InvalidOperationException($"Method {request.MethodName} not found on {request.ServiceType.Name}");
                }

                var parameters = request.Parameters?.ToList() ?? new List<object>();
                var methodParameters = method.GetParameters();
                
                // The token is appended only when the method's last parameter is a
                // CancellationToken, so callers queue every argument except that one. For example,
                // Export(int id, CancellationToken ct) is queued with just the id.
                if (methodParameters.LastOrDefault()?.ParameterType == typeof(CancellationToken))
                {
                    parameters.Add(stoppingToken);
                }
                
                // A synchronous throw from the method arrives wrapped in
                // TargetInvocationException.
                var result = method.Invoke(service, parameters.ToArray());
                
                // An async method's Task is awaited so that its failure surfaces here. Any other
                // result is ignored once Invoke returns.
                if (result is Task task)
                {
                    await task;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown so that ExecuteAsync records the failure.
                _logger.LogError(ex, "BackgroundProcess: Error processing request {RequestId}: Method: {MethodName}", 
                    request.RequestId, request.MethodName);
                throw;
            }
            finally
            {
                // Every DbContext resolved from the job's scope is disposed as soon as the job
                // ends, whether it succeeded or threw.
                var dbContexts = scopedProvider.GetServices<DbContext>();
                foreach (var context in dbContexts)
                {
                    await context.DisposeAsync();
                }
            }
        }

        public override async Task StopAsync(CancellationToken cancellationToken)
        {
            // Disposes the memory timer when one exists, then the processing lock. After that it
            // lets the base class cancel stoppingToken and wait for ExecuteAsync.
            _logger.LogError("BackgroundProcess: Queued Background Service StopAsync called.");
            
            try
            {
                if (_memoryMonitorTimer != null)
                    await _memoryMonitorTimer.DisposeAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "BackgroundProcess: Error disposing memory monitor timer");
            }

            try
            {
                _processingLock?.Dispose();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "BackgroundProcess: Error disposing processing lock");
            }

            await base.StopAsync(cancellationToken);
        }
    }

    /// <summary>
    /// Bound through IOptions. MaxMemoryMB sets an 80% warning level (1024 gives 819.2), and
    /// ProcessTimeoutMinutes sets each job's timeout.
    /// </summary>
    public class BackgroundProcessorOptions
    {
        public int MaxMemoryMB { get; set; } = 1024;
        public int ProcessTimeoutMinutes { get; set; } = 30;
    }
}
