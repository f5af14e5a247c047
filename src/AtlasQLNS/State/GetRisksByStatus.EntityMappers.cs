/*
 * Turns a risksEntity from the StrawberryShake entity store into the result object for one item of
 * the GetRisksByStatus query. Map uses the snapshot it is given, or the store's current snapshot.
 * All twelve values are copied directly from the entity, so no other entity is looked up.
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
    public class GetRisksByStatus_Risks_Items_risksFromrisksEntityMapper
        : IEntityMapper<risksEntity, GetRisksByStatus_Risks_Items_risks>
    {
        private readonly IEntityStore _entityStore;
    
        public GetRisksByStatus_Risks_Items_risksFromrisksEntityMapper(
            IEntityStore entityStore)
        {
            // A null store fails at construction with ArgumentNullException, so Map can use it
            // unchecked.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetRisksByStatus_Risks_Items_risks Map(
            risksEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Positional arguments must follow the result constructor's order, which starts with
            // ParentModule, ParentId and Id rather than Id. GetRisksWithMitigation maps the same
            // entity type with the same list.
            return new GetRisksByStatus_Risks_Items_risks(
                entity.ParentModule,
                entity.ParentId,
                entity.Id,
                entity.Title,
                entity.RiskStatement,
                entity.RiskSource,
                entity.Status,
                entity.DateClosed,
                entity.Mitigation,
                entity.OperationalRequirements,
                entity.Probability,
                entity.ResidualRisk);
        }
    }
}
