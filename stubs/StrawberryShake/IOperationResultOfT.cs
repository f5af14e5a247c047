// Stand-in for StrawberryShake.IOperationResult<T> (StrawberryShake isn't served here): a generated
// query's typed result.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResult<out TResultData> : IOperationResult where TResultData : class
    {
        new TResultData? Data { get; }
    }
}
