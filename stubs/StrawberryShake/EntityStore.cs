// Stand-in for StrawberryShake.EntityStore (StrawberryShake isn't served here): the entity store the
// generated client registers. Entities are kept by EntityId in immutable snapshots; an update runs
// under a lock and publishes its writes as one new version.
#nullable enable
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace StrawberryShake
{
    public class EntityStore : IEntityStore
    {
        private readonly object _sync = new();
        private Snapshot _current = new(ImmutableDictionary<EntityId, object>.Empty, 0);

        public IEntityStoreSnapshot CurrentSnapshot => _current;

        public void Update(Action<IEntityStoreUpdateSession> action)
        {
            lock (_sync)
            {
                var session = new Session(_current);
                action(session);
                _current = session.Result;
            }
        }

        private sealed class Snapshot : IEntityStoreSnapshot
        {
            public Snapshot(ImmutableDictionary<EntityId, object> entities, ulong version)
            {
                Entities = entities;
                Version = version;
            }

            public ImmutableDictionary<EntityId, object> Entities { get; }

            public ulong Version { get; }

            public TEntity? GetEntity<TEntity>(EntityId entityId) where TEntity : class
                => Entities.TryGetValue(entityId, out var entity) ? entity as TEntity : null;

            public bool TryGetEntity<TEntity>(EntityId entityId, [NotNullWhen(true)] out TEntity? entity) where TEntity : class
            {
                entity = GetEntity<TEntity>(entityId);
                return entity is not null;
            }
        }

        private sealed class Session : IEntityStoreUpdateSession
        {
            private readonly ulong _nextVersion;

            public Session(Snapshot start)
            {
                Result = start;
                _nextVersion = start.Version + 1;
            }

            public Snapshot Result { get; private set; }

            public IEntityStoreSnapshot CurrentSnapshot => Result;

            public void SetEntity(EntityId id, object entity)
                => Result = new Snapshot(Result.Entities.SetItem(id, entity), _nextVersion);
        }
    }
}
