// Stand-in for StrawberryShake.Response (StrawberryShake isn't served here): what the transport hands
// the result builder, the parsed body or the failure that kept it from being read.
#nullable enable
namespace StrawberryShake
{
    public sealed class Response<TBody> where TBody : class
    {
        public Response(TBody? body, Exception? exception)
        {
            Body = body;
            Exception = exception;
        }

        public TBody? Body { get; }

        public Exception? Exception { get; }
    }
}
