// Stand-in for StrawberryShake.IOperationResultDataFactory (StrawberryShake isn't served here):
// implemented by the generated result factories, which build a result model from the entity store.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResultDataFactory
    {
        Type ResultType { get; }

        object? Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null);
    }
}
