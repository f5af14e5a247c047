// Stand-in for StrawberryShake.EntityId (StrawberryShake isn't served here): the key of a normalized
// entity in the client's entity store, its GraphQL type name and its id value, as the generated
// AtlasQL client (src/AtlasQLNS) builds and compares it.
#nullable enable
namespace StrawberryShake
{
    public readonly struct EntityId : IEquatable<EntityId>
    {
        public EntityId(string name, object value)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Value = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>The GraphQL type name (__typename) of the entity.</summary>
        public string Name { get; }

        /// <summary>The entity's id as the server sent it.</summary>
        public object Value { get; }

        public bool Equals(EntityId other) => Name == other.Name && Equals(Value, other.Value);

        public override bool Equals(object? obj) => obj is EntityId other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Name, Value);

        public override string ToString() => $"{Name}:{Value}";
    }
}
