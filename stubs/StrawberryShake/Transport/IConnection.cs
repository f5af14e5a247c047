// Stand-in for StrawberryShake.Transport.IConnection (StrawberryShake isn't served here): what
// OperationExecutor sends a request through.
#nullable enable
namespace StrawberryShake.Transport
{
    public interface IConnection<TResponseBody> where TResponseBody : class
    {
        Task<Response<TResponseBody>> ExecuteAsync(OperationRequest request, CancellationToken cancellationToken = default);
    }
}
