/*
 * Builds the GetControls result tree from normalized entities in the StrawberryShake entity store.
 * The control implementation mapper copies its own fields and walks its list of assessment entity
 * ids. It looks each id up in the snapshot and hands the entity to the injected assessments
 * mapper, which resolves its single facility id through the injected facilities mapper. Because
 * child mappers arrive through constructors, they have to be created leaves first: facilities,
 * then assessments, then control implementation. Child mappers are called with a null snapshot, so
 * each one reads its store's current snapshot rather than the snapshot the parent used for the
 * lookup.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using StrawberryShake;
using AtlasQLNS.State;

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "StrawberryShake",
        "13.0.5.0")]
    public class GetControls_GetControls_Items_controlImplementationFromcontrolImplementationEntityMapper
        : IEntityMapper<controlImplementationEntity, GetControls_GetControls_Items_controlImplementation>
    {
        /// <summary>
        /// Store whose CurrentSnapshot is used when Map receives no snapshot.
        /// </summary>
        private readonly IEntityStore _entityStore;
        /// <summary>
        /// Child mapper applied to each assessments entity resolved from the entity's Assessments
        /// id list.
        /// </summary>
        private readonly IEntityMapper<assessmentsEntity, GetControls_GetControls_Items_Assessments_assessments> _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper;
        private readonly IEntityMapper<facilitiesEntity, GetControls_GetControls_Items_Assessments_Facility_facilities> _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper;
    
        public GetControls_GetControls_Items_controlImplementationFromcontrolImplementationEntityMapper(
            IEntityStore entityStore,
            IEntityMapper<assessmentsEntity, GetControls_GetControls_Items_Assessments_assessments> getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper,
            IEntityMapper<facilitiesEntity, GetControls_GetControls_Items_Assessments_Facility_facilities> getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper)
        {
            // Each dependency is null-checked at construction and fails with
            // ArgumentNullException, so the mapping methods never test these fields.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
            _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper = getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper ?? throw new ArgumentNullException(nameof(getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper));
            _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper = getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper ?? throw new ArgumentNullException(nameof(getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper));
        }
    
        public GetControls_GetControls_Items_controlImplementation Map(
            controlImplementationEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            // The snapshot is resolved once here and passed to the list helper, so every
            // assessment id in the list is looked up in the same snapshot.
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Positional arguments must match the result constructor's order; the assessments list
            // is built last from the entity's id list.
            return new GetControls_GetControls_Items_controlImplementation(
                entity.Id,
                entity.ControlID,
                entity.ParentId,
                entity.LastAssessmentResult,
                entity.DateLastAssessed,
                MapIGetControls_GetControls_Items_AssessmentsArray(
                    entity.Assessments,
                    snapshot));
        }

        /// <summary>
        /// A null id list gives null, while an empty list gives an empty list, so callers can tell
        /// "absent" from "none". Otherwise the output keeps the input's length and order, one entry
        /// per id; [a, null, b] becomes [mapped a, null, mapped b].
        /// </summary>
        private IReadOnlyList<IGetControls_GetControls_Items_Assessments>? MapIGetControls_GetControls_Items_AssessmentsArray(IReadOnlyList<EntityId?>? list, IEntityStoreSnapshot snapshot)
        {
            if (list == null)
            {
                return null;
            }

            var assessments = new List<IGetControls_GetControls_Items_Assessments>();

            foreach (var child in list)
            {
                assessments.Add(MapIGetControls_GetControls_Items_Assessments(child, snapshot));
            }

            return assessments;
        }

        /// <summary>
        /// Resolves one id: null gives null; an id whose Name is "assessments" is fetched from the
        /// snapshot and mapped; any other name throws NotSupportedException.
        /// </summary>
        private IGetControls_GetControls_Items_Assessments? MapIGetControls_GetControls_Items_Assessments(EntityId? entityId, IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // The comparison is ordinal and case-sensitive, so a Name of "Assessments" does not
            // match and ends in NotSupportedException.
            if (entityId.Value.Name.Equals("assessments", global::System.StringComparison.Ordinal))
            {
                // If the snapshot holds no entity for the id, GraphQLClientException is thrown.
                // The child mapper gets a null snapshot, so any lookups it makes go to its store's
                // current snapshot.
                return _getControls_GetControls_Items_Assessments_AssessmentsFromassessmentsEntityMapper.Map(snapshot.GetEntity<assessmentsEntity>(entityId.Value) ?? throw new GraphQLClientException(), null);
            }
            throw new NotSupportedException();
        }

        private IGetControls_GetControls_Items_Assessments_Facility? MapIGetControls_GetControls_Items_Assessments_Facility(EntityId? entityId, IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                return _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper.Map(snapshot.GetEntity<facilitiesEntity>(entityId.Value) ?? throw new GraphQLClientException(), null);
            }
            throw new NotSupportedException();
        }
    }
    
    /// <summary>
    /// Maps an assessments entity into a GetControls assessment item. Its facility is a single
    /// reference resolved through the injected facilities mapper, not a list.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "StrawberryShake",
        "13.0.5.0")]
    public class GetControls_GetControls_Items_Assessments_assessmentsFromassessmentsEntityMapper
        : IEntityMapper<assessmentsEntity, GetControls_GetControls_Items_Assessments_assessments>
    {
        private readonly IEntityStore _entityStore;
        /// <summary>
        /// Child mapper used for the single facility reference on each assessment.
        /// </summary>
        private readonly IEntityMapper<facilitiesEntity, GetControls_GetControls_Items_Assessments_Facility_facilities> _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper;
    
        public GetControls_GetControls_Items_Assessments_assessmentsFromassessmentsEntityMapper(
            IEntityStore entityStore,
            IEntityMapper<facilitiesEntity, GetControls_GetControls_Items_Assessments_Facility_facilities> getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper)
        {
            // Null dependencies fail here with ArgumentNullException.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
            _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper = getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper ?? throw new ArgumentNullException(nameof(getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper));
        }
    
        public GetControls_GetControls_Items_Assessments_assessments Map(
            assessmentsEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            // Falls back to the store's current snapshot; the facility id below is looked up in
            // whichever snapshot ends up here.
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Arguments must follow the result constructor's order; the facility object comes last
            // and is null when the entity has no facility id.
            return new GetControls_GetControls_Items_Assessments_assessments(
                entity.ControlId,
                entity.PlannedStart,
                entity.PlannedFinish,
                entity.Status,
                MapIGetControls_GetControls_Items_Assessments_Facility(
                    entity.Facility,
                    snapshot));
        }

        /// <summary>
        /// Null id gives null; Name "facilities" (ordinal, case-sensitive) is fetched and mapped;
        /// any other name throws NotSupportedException.
        /// </summary>
        private IGetControls_GetControls_Items_Assessments_Facility? MapIGetControls_GetControls_Items_Assessments_Facility(EntityId? entityId, IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                // A facility missing from the snapshot raises GraphQLClientException; the child
                // mapper is given a null snapshot and so uses its store's current one.
                return _getControls_GetControls_Items_Assessments_Facility_FacilitiesFromfacilitiesEntityMapper.Map(snapshot.GetEntity<facilitiesEntity>(entityId.Value) ?? throw new GraphQLClientException(), null);
            }
            throw new NotSupportedException();
        }
    }
    
    /// <summary>
    /// Leaf of the GetControls tree: a facilities entity has no references to follow, so this
    /// mapper needs only the store.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "StrawberryShake",
        "13.0.5.0")]
    public class GetControls_GetControls_Items_Assessments_Facility_facilitiesFromfacilitiesEntityMapper
        : IEntityMapper<facilitiesEntity, GetControls_GetControls_Items_Assessments_Facility_facilities>
    {
        private readonly IEntityStore _entityStore;
    
        public GetControls_GetControls_Items_Assessments_Facility_facilitiesFromfacilitiesEntityMapper(
            IEntityStore entityStore)
        {
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
        }
    
        public GetControls_GetControls_Items_Assessments_Facility_facilities Map(
            facilitiesEntity entity, IEntityStoreSnapshot? snapshot = null)
        {
            if (snapshot == null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Seven values are copied in constructor order; no lookups take place.
            return new GetControls_GetControls_Items_Assessments_Facility_facilities(
                entity.Id,
                entity.Name,
                entity.Address,
                entity.City,
                entity.State,
                entity.ZipCode,
                entity.Description);
        }
    }
}
