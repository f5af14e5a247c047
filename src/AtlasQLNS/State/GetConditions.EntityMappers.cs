/*
 * Turns a ConditionsEntity held in the StrawberryShake entity store into the immutable result
 * object for one item of the GetConditions query. Map uses the snapshot it is given, or the
 * store's current snapshot when none is passed. Every value is copied straight from the entity, so
 * no other entity is looked up.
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
    public class GetConditions_GetConditions_Items_ConditionsFromConditionsEntityMapper
        : IEntityMapper<ConditionsEntity, GetConditions_GetConditions_Items_Conditions>
    {
        /// <summary>
        /// Store whose CurrentSnapshot is used whenever Map is called without a snapshot.
        /// </summary>
        private readonly IEntityStore _entityStore;
    
        public GetConditions_GetConditions_Items_ConditionsFromConditionsEntityMapper(
            IEntityStore entityStore)
        {
            // A null store fails here with ArgumentNullException, so Map can read _entityStore
            // without checking it.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetConditions_GetConditions_Items_Conditions Map(
            ConditionsEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Arguments are positional and must follow the result constructor's parameter order;
            // adding or reordering a field means changing both together.
            return new GetConditions_GetConditions_Items_Conditions(
                entity.Id,
                entity.ParentID,
                entity.ParentModule,
                entity.Title,
                entity.ConditionType,
                entity.Description,
                entity.Justification,
                entity.Notes);
        }
    }
}
