/*
 * Turns a risksEntity from the StrawberryShake entity store into the result object for one item of
 * the GetRisksWithMitigation query. Map falls back to the store's current snapshot when none is
 * given, then copies twelve fields straight from the entity. The source entity type is shared with
 * GetRisksByStatus, but each query gets its own result type.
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
    public class GetRisksWithMitigation_Risks_Items_risksFromrisksEntityMapper
        : IEntityMapper<risksEntity, GetRisksWithMitigation_Risks_Items_risks>
    {
        private readonly IEntityStore _entityStore;
    
        public GetRisksWithMitigation_Risks_Items_risksFromrisksEntityMapper(
            IEntityStore entityStore)
        {
            // A null store is rejected with ArgumentNullException when the mapper is built.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetRisksWithMitigation_Risks_Items_risks Map(
            risksEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // The argument order must match the result constructor, starting with ParentModule and
            // ParentId. A field added to the shared risks entity appears here only if it is also
            // added to this call and to the constructor.
            return new GetRisksWithMitigation_Risks_Items_risks(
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
