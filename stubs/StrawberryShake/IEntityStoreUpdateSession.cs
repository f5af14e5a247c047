// Stand-in for StrawberryShake.IEntityStoreUpdateSession (StrawberryShake isn't served here): what a
// generated result builder writes entities through inside IEntityStore.Update.
#nullable enable
namespace StrawberryShake
{
    public interface IEntityStoreUpdateSession
    {
        /// <summary>The store as it stands with this session's writes so far.</summary>
        IEntityStoreSnapshot CurrentSnapshot { get; }

        void SetEntity(EntityId id, object entity);
    }
}
