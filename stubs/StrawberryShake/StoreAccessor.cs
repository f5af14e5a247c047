// Stand-in for StrawberryShake.StoreAccessor (StrawberryShake isn't served here): the base of the
// generated AtlasQLStoreAccessor, which the application container gets to reach the client's stores.
#nullable enable
namespace StrawberryShake
{
    public abstract class StoreAccessor
    {
        protected StoreAccessor(
            IOperationStore operationStore,
            IEntityStore entityStore,
            IEntityIdSerializer entityIdSerializer,
            IEnumerable<IOperationRequestFactory> requestFactories,
            IEnumerable<IOperationResultDataFactory> resultDataFactories)
        {
            OperationStore = operationStore ?? throw new ArgumentNullException(nameof(operationStore));
            EntityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }

        public IOperationStore OperationStore { get; }

        public IEntityStore EntityStore { get; }
    }
}
