/*
 * Turns a ReferencesEntity from the StrawberryShake entity store into the result object for one
 * item of the GetLawsAndRegulations query. Map uses the snapshot it is given, or the store's
 * current snapshot, and copies seven fields straight from the entity without looking up any other
 * entity.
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
    public class GetLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper
        : IEntityMapper<ReferencesEntity, GetLawsAndRegulations_References_Items_References>
    {
        private readonly IEntityStore _entityStore;
    
        public GetLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper(
            IEntityStore entityStore)
        {
            // A null store is rejected with ArgumentNullException, so Map never has to check it.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetLawsAndRegulations_References_Items_References Map(
            ReferencesEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Positional arguments must match the result constructor's order. The same entity type
            // feeds GetStandardsAndGuidance with the same fields, so a field change may be needed
            // in both mappers.
            return new GetLawsAndRegulations_References_Items_References(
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
