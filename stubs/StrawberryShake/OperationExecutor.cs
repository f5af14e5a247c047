// Stand-in for StrawberryShake.OperationExecutor (StrawberryShake isn't served here): sends a request
// over the connection, has the operation's result builder build the typed result, and keeps it in
// the operation store. Watch hands back the stored result first (CacheAndNetwork), then the
// server's.
#nullable enable
namespace StrawberryShake
{
    public class OperationExecutor<TResponseBody, TResultData> : IOperationExecutor<TResultData>
        where TResponseBody : class
        where TResultData : class
    {
        private readonly Transport.IConnection<TResponseBody> _connection;
        private readonly Func<IOperationResultBuilder<TResponseBody, TResultData>> _resultBuilder;
        private readonly IOperationStore _operationStore;
        private readonly ExecutionStrategy _strategy;

        public OperationExecutor(
            Transport.IConnection<TResponseBody> connection,
            Func<IOperationResultBuilder<TResponseBody, TResultData>> resultBuilder,
            Func<IResultPatcher<TResponseBody>> resultPatcher,
            IOperationStore operationStore,
            ExecutionStrategy strategy = ExecutionStrategy.NetworkOnly)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _resultBuilder = resultBuilder ?? throw new ArgumentNullException(nameof(resultBuilder));
            _operationStore = operationStore ?? throw new ArgumentNullException(nameof(operationStore));
            _strategy = strategy;
        }

        public async Task<IOperationResult<TResultData>> ExecuteAsync(OperationRequest request, CancellationToken cancellationToken = default)
        {
            var response = await _connection.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
            try
            {
                var result = _resultBuilder().Build(response);
                _operationStore.Set(request, result);
                return result;
            }
            finally
            {
                (response.Body as IDisposable)?.Dispose();
            }
        }

        public IObservable<IOperationResult<TResultData>> Watch(OperationRequest request, ExecutionStrategy? strategy = null)
            => new Observation(this, request, strategy ?? _strategy);

        private sealed class Observation : IObservable<IOperationResult<TResultData>>
        {
            private readonly OperationExecutor<TResponseBody, TResultData> _executor;
            private readonly OperationRequest _request;
            private readonly ExecutionStrategy _strategy;

            public Observation(OperationExecutor<TResponseBody, TResultData> executor, OperationRequest request, ExecutionStrategy strategy)
            {
                _executor = executor;
                _request = request;
                _strategy = strategy;
            }

            public IDisposable Subscribe(IObserver<IOperationResult<TResultData>> observer)
            {
                var cancellation = new CancellationTokenSource();
                if (_strategy == ExecutionStrategy.CacheAndNetwork
                    && _executor._operationStore.TryGet<TResultData>(_request, out var stored))
                {
                    observer.OnNext(stored);
                }

                _ = RunAsync(observer, cancellation.Token);
                return cancellation;
            }

            private async Task RunAsync(IObserver<IOperationResult<TResultData>> observer, CancellationToken cancellationToken)
            {
                try
                {
                    observer.OnNext(await _executor.ExecuteAsync(_request, cancellationToken).ConfigureAwait(false));
                    observer.OnCompleted();
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
            }
        }
    }
}
