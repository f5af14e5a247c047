// Stand-in for StrawberryShake.IOperationResultDataFactory<T> (StrawberryShake isn't served here):
// the typed face of a generated result factory.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResultDataFactory<out TResultData> : IOperationResultDataFactory
    {
        new TResultData Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null);
    }
}
