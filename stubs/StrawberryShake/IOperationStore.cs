// Stand-in for StrawberryShake.IOperationStore (StrawberryShake isn't served here): the results of
// the operations run so far, by request.
#nullable enable
using System.Diagnostics.CodeAnalysis;

namespace StrawberryShake
{
    public interface IOperationStore
    {
        void Set<TResultData>(OperationRequest request, IOperationResult<TResultData> result) where TResultData : class;

        bool TryGet<TResultData>(OperationRequest request, [NotNullWhen(true)] out IOperationResult<TResultData>? result) where TResultData : class;
    }
}
