// Stand-in for StrawberryShake.IOperationResultBuilder (StrawberryShake isn't served here): turns a
// transport response into an operation result; the generated builders derive from
// OperationResultBuilder.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResultBuilder<TResponseBody, TResultData> where TResponseBody : class where TResultData : class
    {
        IOperationResult<TResultData> Build(Response<TResponseBody> response);
    }
}
