/*
 * Turns a ReferencesEntity from the StrawberryShake entity store into the result object for one
 * item of the GetStandardsAndGuidance query. Map uses the given snapshot or the store's current
 * one, and copies seven fields without following any reference.
 */
#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using StrawberryShake;
using AtlasQLNS.State;

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "StrawberryShake",
        "13.0.5.0")]
    public class GetStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper
        : IEntityMapper<ReferencesEntity, GetStandardsAndGuidance_References_Items_References>
    {
        private readonly IEntityStore _entityStore;
    
        public GetStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper(
            IEntityStore entityStore)
        {
            // A null store fails here with ArgumentNullException, so Map never checks it.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetStandardsAndGuidance_References_Items_References Map(
            ReferencesEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Positional arguments must match the result constructor's order. The
            // GetLawsAndRegulations mapper reads the same entity type and the same seven fields.
            return new GetStandardsAndGuidance_References_Items_References(
                entity.Id,
                entity.Title,
                entity.IdentificationNumber,
                entity.Link,
                entity.ReferenceType,
                entity.Version,
                entity.DatePublished);
        }
    }
}
