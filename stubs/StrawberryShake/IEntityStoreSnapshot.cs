// Stand-in for StrawberryShake.IEntityStoreSnapshot (StrawberryShake isn't served here): one version
// of the client's entity store, read by the generated result factories and entity mappers.
#nullable enable
using System.Diagnostics.CodeAnalysis;

namespace StrawberryShake
{
    public interface IEntityStoreSnapshot
    {
        /// <summary>The entity stored under the id, or null when there is none of that type.</summary>
        TEntity? GetEntity<TEntity>(EntityId entityId) where TEntity : class;

        bool TryGetEntity<TEntity>(EntityId entityId, [NotNullWhen(true)] out TEntity? entity) where TEntity : class;

        /// <summary>Grows by one with each store update that set an entity.</summary>
        ulong Version { get; }
    }
}
