// Stand-in for StrawberryShake.OperationStore (StrawberryShake isn't served here): keeps each
// operation's last result by operation name and variables. A stored result is built again from the
// entity store's current snapshot when read, so entities another query has refreshed since show
// their new values.
#nullable enable
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace StrawberryShake
{
    public class OperationStore : IOperationStore
    {
        private readonly IEntityStore _entityStore;
        private readonly ConcurrentDictionary<string, IOperationResult> _results = new();

        public OperationStore(IEntityStore entityStore)
        {
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }

        public void Set<TResultData>(OperationRequest request, IOperationResult<TResultData> result) where TResultData : class
            => _results[Key(request)] = result;

        public bool TryGet<TResultData>(OperationRequest request, [NotNullWhen(true)] out IOperationResult<TResultData>? result) where TResultData : class
        {
            result = null;
            if (!_results.TryGetValue(Key(request), out var stored) || stored is not OperationResult<TResultData> stale)
            {
                return false;
            }

            result = stale.DataInfo is null
                ? stale
                : new OperationResult<TResultData>(
                    stale.DataFactory.Create(stale.DataInfo, _entityStore.CurrentSnapshot),
                    stale.DataInfo.WithVersion(_entityStore.CurrentSnapshot.Version),
                    stale.DataFactory,
                    stale.Errors);
            return true;
        }

        private static string Key(OperationRequest request)
            => request.Name + System.Text.Json.JsonSerializer.Serialize(request.Variables.OrderBy(v => v.Key, StringComparer.Ordinal));
    }
}
