// Stand-in for StrawberryShake.IEntityMapper (StrawberryShake isn't served here): implemented by the
// generated mappers that turn a stored entity into a query's result model.
#nullable enable
namespace StrawberryShake
{
    public interface IEntityMapper<in TEntity, out TModel>
    {
        TModel Map(TEntity entity, IEntityStoreSnapshot? snapshot = null);
    }
}
