// Stand-in for StrawberryShake.IOperationExecutor (StrawberryShake isn't served here): what the
// generated query classes run their requests through.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationExecutor<TResultData> where TResultData : class
    {
        Task<IOperationResult<TResultData>> ExecuteAsync(OperationRequest request, CancellationToken cancellationToken = default);

        IObservable<IOperationResult<TResultData>> Watch(OperationRequest request, ExecutionStrategy? strategy = null);
    }
}
