/*
 * Turns a GetControlImplementationsResultInfo into a typed GetControlImplementationsResult by
 * reading its segment data and resolving entity ids against an entity store snapshot. Create picks
 * the snapshot, checks the info type and hands the segment to a mapper that builds the items list,
 * the page info and the total count. Each per-id method checks the entity's name with an ordinal
 * compare, fetches the entity from the snapshot and delegates to one of the injected IEntityMapper
 * instances. The store and the mappers are set once in the constructor and shared by every call.
 * GetControlImplementationsResultInfo carries the segment data, the entity ids and a store
 * version, and WithVersion copies it under a new version.
 */
namespace AtlasQLNS.State
{
    /// <summary>
    /// Builds the typed GetControlImplementations result; items and their nested control,
    /// objectives and parameters are all resolved from entity ids in a snapshot.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementationsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<AtlasQLNS.GetControlImplementationsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// The store is read only in Create, to supply CurrentSnapshot when the caller passes no
        /// snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Converts a controlImplementationEntity into one item of the result list and is the only
        /// mapper here that receives the snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<controlImplementationEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation> _getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper;
        /// <summary>
        /// Converts a security_controlsEntity; the Control lookup calls it with null instead of the
        /// snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<security_controlsEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls> _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper;
        /// <summary>
        /// Converts a ControlObjectiveEntity; the objective lookup calls it with null instead of
        /// the snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<ControlObjectiveEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper;
        /// <summary>
        /// Converts a ControlParameterEntity; the parameter lookup calls it with null instead of
        /// the snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<ControlParameterEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper;

        /// <summary>
        /// All five dependencies are required, so a factory that builds successfully can map every
        /// id kind this class handles.
        /// </summary>
        public GetControlImplementationsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<controlImplementationEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation> getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper,
            global::StrawberryShake.IEntityMapper<security_controlsEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls> getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper,
            global::StrawberryShake.IEntityMapper<ControlObjectiveEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper,
            global::StrawberryShake.IEntityMapper<ControlParameterEntity, AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper)
        {
            // A null argument throws here, at construction, instead of later as a
            // NullReferenceException inside a map call.
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper = getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper ?? throw new System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper ?? throw new System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper ?? throw new System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper ?? throw new System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper));
        }

        /// <summary>
        /// The non-generic interface reports the IGetControlImplementationsResult interface type,
        /// not the concrete GetControlImplementationsResult class that Create returns.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(AtlasQLNS.IGetControlImplementationsResult);


        /// <summary>
        /// An explicitly passed snapshot is used as given, so several results can be built against
        /// one consistent view of the store.
        /// </summary>
        public AtlasQLNS.GetControlImplementationsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Defaults to the store's current snapshot, so results reflect whatever the store
            // holds at the moment of the call.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Any info type other than GetControlImplementationsResultInfo throws
            // ArgumentException.
            if (dataInfo is GetControlImplementationsResultInfo cast)
            {
                // The result wraps whatever the segment mapper returns, which is null when the
                // info carries no segment data.
                return new AtlasQLNS.GetControlImplementationsResult(MapIGetControlImplementations_GetControlImplementations(cast.GetControlImplementations, snapshot));
            }

            throw new System.ArgumentException("GetControlImplementationsResultInfo expected.");
        }

        /// <summary>
        /// Builds the segment object from three parts in argument order: the items list, then the
        /// page info, then the total count, so an unsupported item id fails before page info is
        /// checked.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations? MapIGetControlImplementations_GetControlImplementations(
            ControlImplementationsCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null segment data is not an error; it gives a result whose segment is null.
            if (data is null)
            {
                return null;
            }

            // Stays default only until the matching branch assigns it, because the other branch
            // throws.
            AtlasQLNS.IGetControlImplementations_GetControlImplementations? returnValue = default;

            // Ordinal typename match; any other segment type throws NotSupportedException.
            if (data?.__typename.Equals("ControlImplementationsCollectionSegment", System.StringComparison.Ordinal) == true)
            {
                // Items may be null, but missing page info or total count throws
                // ArgumentNullException.
                returnValue = new AtlasQLNS.GetControlImplementations_GetControlImplementations_ControlImplementationsCollectionSegment(
                    MapIGetControlImplementations_GetControlImplementations_ItemsArray(data.Items, snapshot),
                    MapNonNullableIGetControlImplementations_GetControlImplementations_PageInfo(data.PageInfo ?? throw new System.ArgumentNullException(), snapshot),
                    data.TotalCount ?? throw new System.ArgumentNullException());
            }
            else
            {
                // Reached for any __typename other than the exact string checked above, for
                // example a differently cased one.
                throw new System.NotSupportedException();
            }

            // Always holds the constructed segment when this line runs.
            return returnValue;
        }

        /// <summary>
        /// Returns a new list rather than the input, so the result does not share storage with the
        /// info object.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items>? MapIGetControlImplementations_GetControlImplementations_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null items array stays null instead of becoming an empty list, so callers can tell
            // absence from zero items.
            if (list is null)
            {
                return null;
            }

            // No capacity is preset; the list grows as ids are added.
            var newList = new global::System.Collections.Generic.List<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items>();

            // Output keeps input order and length; null ids map to null elements.
            foreach (global::StrawberryShake.EntityId? current in list)
            {
                 // Each id is mapped on its own. For the ids [a, null, b] the output is [map(a),
                 // null, map(b)], with length 3. An unsupported or missing entity aborts the whole
                 // list.
                 newList.Add(MapIGetControlImplementations_GetControlImplementations_Items(current, snapshot));
            }

            // The returned list has exactly as many entries as the input list had.
            return newList;
        }

        /// <summary>
        /// Resolves one item id and passes the snapshot down to the item mapper.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items? MapIGetControlImplementations_GetControlImplementations_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null id yields a null item rather than an exception.
            if (entityId is null)
            {
                return null;
            }

            // Only "controlImplementation" ids map; the ordinal compare means case matters.
            if (entityId.Value.Name.Equals("controlImplementation", global::System.StringComparison.Ordinal))
            {
                // A missing entity in the snapshot throws GraphQLClientException.
                return _getControlImplementations_GetControlImplementations_Items_ControlImplementationFromcontrolImplementationEntityMapper.Map(snapshot.GetEntity<controlImplementationEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), snapshot);
            }

            // An id whose name differs from "controlImplementation", even only in case such as
            // "ControlImplementation", ends here.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Resolves one control id; only the entity name "security_controls" is accepted, anything
        /// else throws NotSupportedException.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control? MapIGetControlImplementations_GetControlImplementations_Items_Control(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null control id yields a null control.
            if (entityId is null)
            {
                return null;
            }

            // The compare is ordinal, so "Security_Controls" or any other casing is rejected.
            if (entityId.Value.Name.Equals("security_controls", global::System.StringComparison.Ordinal))
            {
                // An absent entity throws GraphQLClientException. The mapper receives null as its
                // snapshot argument rather than the snapshot used for the lookup.
                return _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper.Map(snapshot.GetEntity<security_controlsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            // Reached for every entity name other than "security_controls".
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Maps objective ids one for one, keeping nulls as null entries and returning null for a
        /// null list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives>? MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectivesArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null list stays null, unlike an empty list, which maps to an empty list.
            if (list is null)
            {
                return null;
            }

            // A fresh list, so changes to the input list after mapping do not affect the result.
            var newList = new global::System.Collections.Generic.List<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives>();

            // Iterates in input order; duplicate ids are mapped twice and appear twice.
            foreach (global::StrawberryShake.EntityId? current in list)
            {
                 // A null id adds a null entry; any non-null id that cannot be resolved throws and
                 // stops the whole list.
                 newList.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(current, snapshot));
            }

            // Holds one entry per input id.
            return newList;
        }

        /// <summary>
        /// Resolves one objective id through the snapshot.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives? MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null objective id gives a null objective.
            if (entityId is null)
            {
                // Returning here skips the name check entirely.
                return null;
            }

            // Only "ControlObjective" ids map; a missing entity throws GraphQLClientException.
            if (entityId.Value.Name.Equals("ControlObjective", global::System.StringComparison.Ordinal))
            {
                // The mapper receives null as its snapshot argument, not the snapshot used for the
                // lookup.
                return _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper.Map(snapshot.GetEntity<ControlObjectiveEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            // Reached when the entity name is anything but the exact string "ControlObjective".
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Maps parameter ids one for one, keeping order, duplicates and null entries.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters>? MapIGetControlImplementations_GetControlImplementations_Items_Control_ParametersArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null parameter list maps to null rather than to an empty list.
            if (list is null)
            {
                // Stops here so the loop below never enumerates a null list.
                return null;
            }

            // The output list is separate from the input list.
            var newList = new global::System.Collections.Generic.List<AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters>();

            // Each id is handled in sequence; the first failing id throws before later ones are
            // mapped.
            foreach (global::StrawberryShake.EntityId? current in list)
            {
                 // For [p1, p1, null] the output is [map(p1), map(p1), null].
                 newList.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(current, snapshot));
            }

            // Same length and order as the input list.
            return newList;
        }

        /// <summary>
        /// Resolves one parameter id through the snapshot.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters? MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A null parameter id gives a null parameter.
            if (entityId is null)
            {
                // Skips the lookup, so no entity is needed in the snapshot for a null id.
                return null;
            }

            // Only "ControlParameter" ids map; others throw NotSupportedException.
            if (entityId.Value.Name.Equals("ControlParameter", global::System.StringComparison.Ordinal))
            {
                // An entity absent from the snapshot throws GraphQLClientException; the mapper
                // receives null as its snapshot argument.
                return _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper.Map(snapshot.GetEntity<ControlParameterEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            // Any other entity name, including a different casing, is rejected.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Data must be non-null; both paging flags are required and a missing one throws
        /// ArgumentNullException.
        /// </summary>
        private AtlasQLNS.IGetControlImplementations_GetControlImplementations_PageInfo MapNonNullableIGetControlImplementations_GetControlImplementations_PageInfo(
            CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {

            // Assigned in the matching branch; the other branch throws, so it is never returned as
            // null.
            AtlasQLNS.IGetControlImplementations_GetControlImplementations_PageInfo? returnValue = default;

            // The typename must equal "CollectionSegmentInfo" exactly under an ordinal compare.
            if (data.__typename.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal))
            {
                // Both flags are unwrapped in argument order, so a missing HasNextPage is reported
                // before HasPreviousPage is checked.
                returnValue = new AtlasQLNS.GetControlImplementations_GetControlImplementations_PageInfo_CollectionSegmentInfo(
                    data.HasNextPage ?? throw new System.ArgumentNullException(),
                    data.HasPreviousPage ?? throw new System.ArgumentNullException());
            }
            else
            {
                // Any other typename for the page info throws NotSupportedException.
                throw new System.NotSupportedException();
            }

            // Non-null here, which matches the non-nullable return type.
            return returnValue;
        }

        /// <summary>
        /// Forwards to the typed Create and returns its result as object for callers that only know
        /// the non-generic interface.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);

    }

    /// <summary>
    /// Carries the segment data, touched entity ids and store version for one
    /// GetControlImplementations result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementationsResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stored by reference; EntityIds and WithVersion expose and pass on this same collection.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> _entityIds;
        /// <summary>
        /// Stored as given; no range or ordering against other versions is checked here.
        /// </summary>
        private readonly ulong _version;

        /// <summary>
        /// The segment data may be null; only the id collection is required.
        /// </summary>
        public GetControlImplementationsResultInfo(
            ControlImplementationsCollectionSegmentData? getControlImplementations,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            // Kept as passed, including null, which later makes Create produce a result with a
            // null segment.
            GetControlImplementations = getControlImplementations;
            // A null collection throws ArgumentNullException; an empty one is accepted.
            _entityIds = entityIds ?? throw new System.ArgumentNullException(nameof(entityIds));
            // Any ulong value is accepted, zero included.
            _version = version;
        }

        /// <summary>
        /// Read by the factory's Create as the source for the whole result.
        /// </summary>
        public ControlImplementationsCollectionSegmentData? GetControlImplementations { get; }

        /// <summary>
        /// Returns the stored collection itself rather than a copy.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => _entityIds;

        /// <summary>
        /// Returns the value given to the constructor or to WithVersion.
        /// </summary>
        public ulong Version => _version;

        /// <summary>
        /// The original instance is left unchanged.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            // A new version yields a new instance sharing the same data and id collection.
            return new GetControlImplementationsResultInfo(GetControlImplementations, _entityIds, version);
        }
    }
}
