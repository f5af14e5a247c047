/*
 * Turns the data part of a GetInterConnects query answer into typed result objects.
 * GetInterConnectsResultInfo holds the raw segment data, the ids of the entities it references and
 * a version. GetInterConnectsResultFactory.Create unpacks that info into a segment with items,
 * page info and a total count. Each item id is looked up in an entity store snapshot, either the
 * one passed in or the store's current one, and handed to the injected Interconnections mapper.
 * Two further mappers copy atlasUser data field by field into Ao and InterconnectOwner objects,
 * and each step accepts a single GraphQL type name and throws NotSupportedException for any other.
 */
namespace AtlasQLNS.State
{
    /// <summary>
    /// Holds only its store and one mapper, both required by the constructor, so a single instance
    /// can map any number of results.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetInterConnectsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<AtlasQLNS.GetInterConnectsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Supplies the snapshot used when Create receives none.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Builds one Interconnections item from the entity read out of the snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<InterconnectionsEntity, AtlasQLNS.GetInterConnects_GetInterConnects_Items_Interconnections> _getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper;

        public GetInterConnectsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<InterconnectionsEntity, AtlasQLNS.GetInterConnects_GetInterConnects_Items_Interconnections> getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper = getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper ?? throw new System.ArgumentNullException(nameof(getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper));
        }

        /// <summary>
        /// Exposes the interface IGetInterConnectsResult as the result type, while Create returns
        /// the concrete GetInterConnectsResult.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(AtlasQLNS.IGetInterConnectsResult);


        public AtlasQLNS.GetInterConnectsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Every lookup below is given this one snapshot object, so passing a snapshot in pins
            // all reads of this call to it.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Any info type other than GetInterConnectsResultInfo is rejected with
            // ArgumentException. A null GetInterConnects inside a matching info gives a result
            // wrapping null.
            if (dataInfo is GetInterConnectsResultInfo cast)
            {
                return new AtlasQLNS.GetInterConnectsResult(MapIGetInterConnects_GetInterConnects(cast.GetInterConnects, snapshot));
            }

            throw new System.ArgumentException("GetInterConnectsResultInfo expected.");
        }

        private AtlasQLNS.IGetInterConnects_GetInterConnects? MapIGetInterConnects_GetInterConnects(
            InterconnectionsCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null data is a valid answer and becomes a null segment.
            if (data is null)
            {
                return null;
            }

            AtlasQLNS.IGetInterConnects_GetInterConnects? returnValue = default;

            // The type name is compared ordinally, so it must match in case and spelling, and any
            // other value throws NotSupportedException.
            if (data?.__typename.Equals("InterconnectionsCollectionSegment", System.StringComparison.Ordinal) == true)
            {
                // Items may be null, but PageInfo and TotalCount are required, and a missing one
                // throws ArgumentNullException before the segment object is built.
                returnValue = new AtlasQLNS.GetInterConnects_GetInterConnects_InterconnectionsCollectionSegment(
                    MapIGetInterConnects_GetInterConnects_ItemsArray(data.Items, snapshot),
                    MapNonNullableIGetInterConnects_GetInterConnects_PageInfo(data.PageInfo ?? throw new System.ArgumentNullException(), snapshot),
                    data.TotalCount ?? throw new System.ArgumentNullException());
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<AtlasQLNS.IGetInterConnects_GetInterConnects_Items>? MapIGetInterConnects_GetInterConnects_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            // The output keeps the input order and length, so three ids with a null in the middle
            // give item, null, item.
            var newList = new global::System.Collections.Generic.List<AtlasQLNS.IGetInterConnects_GetInterConnects_Items>();

            foreach (global::StrawberryShake.EntityId? current in list)
            {
                 // A null id adds a null entry instead of being dropped.
                 newList.Add(MapIGetInterConnects_GetInterConnects_Items(current, snapshot));
            }

            return newList;
        }

        private AtlasQLNS.IGetInterConnects_GetInterConnects_Items? MapIGetInterConnects_GetInterConnects_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Items must be Interconnections entities, and an id with any other name throws
            // NotSupportedException.
            if (entityId.Value.Name.Equals("Interconnections", global::System.StringComparison.Ordinal))
            {
                // GraphQLClientException signals an id the snapshot cannot resolve, so a non-null
                // id never silently becomes a null item.
                return _getInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper.Map(snapshot.GetEntity<InterconnectionsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Copies the five atlasUser fields into an Ao object without touching the snapshot. Null
        /// data gives null, and any type name other than atlasUser throws NotSupportedException.
        /// </summary>
        private AtlasQLNS.IGetInterConnects_GetInterConnects_Items_Ao? MapIGetInterConnects_GetInterConnects_Items_Ao(
            atlasUserData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            AtlasQLNS.IGetInterConnects_GetInterConnects_Items_Ao? returnValue = default;

            if (data?.__typename.Equals("atlasUser", System.StringComparison.Ordinal) == true)
            {
                // The constructor arguments are positional: first name, last name, address, email
                // and phone number, in that order.
                returnValue = new AtlasQLNS.GetInterConnects_GetInterConnects_Items_Ao_atlasUser(
                    data.FirstName,
                    data.LastName,
                    data.Address,
                    data.Email,
                    data.PhoneNumber);
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Does the same mapping as the Ao case but produces the InterconnectOwner type, so the two
        /// stay distinct types even when their data is identical.
        /// </summary>
        private AtlasQLNS.IGetInterConnects_GetInterConnects_Items_InterconnectOwner? MapIGetInterConnects_GetInterConnects_Items_InterconnectOwner(
            atlasUserData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null)
            {
                return null;
            }

            AtlasQLNS.IGetInterConnects_GetInterConnects_Items_InterconnectOwner? returnValue = default;

            if (data?.__typename.Equals("atlasUser", System.StringComparison.Ordinal) == true)
            {
                returnValue = new AtlasQLNS.GetInterConnects_GetInterConnects_Items_InterconnectOwner_atlasUser(
                    data.FirstName,
                    data.LastName,
                    data.Address,
                    data.Email,
                    data.PhoneNumber);
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Never returns null, because the data parameter is non-null and both HasNextPage and
        /// HasPreviousPage must be set; otherwise ArgumentNullException is thrown.
        /// </summary>
        private AtlasQLNS.IGetInterConnects_GetInterConnects_PageInfo MapNonNullableIGetInterConnects_GetInterConnects_PageInfo(
            CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {

            AtlasQLNS.IGetInterConnects_GetInterConnects_PageInfo? returnValue = default;

            if (data.__typename.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal))
            {
                returnValue = new AtlasQLNS.GetInterConnects_GetInterConnects_PageInfo_CollectionSegmentInfo(
                    data.HasNextPage ?? throw new System.ArgumentNullException(),
                    data.HasPreviousPage ?? throw new System.ArgumentNullException());
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Non-generic form of Create that forwards to the typed overload, so the same checks and
        /// snapshot fallback hold.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);

    }

    /// <summary>
    /// Immutable holder of one GetInterConnects answer, in which entityIds is required and
    /// getInterConnects may be null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetInterConnectsResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> _entityIds;
        private readonly ulong _version;

        public GetInterConnectsResultInfo(
            InterconnectionsCollectionSegmentData? getInterConnects,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            GetInterConnects = getInterConnects;
            _entityIds = entityIds ?? throw new System.ArgumentNullException(nameof(entityIds));
            _version = version;
        }

        public InterconnectionsCollectionSegmentData? GetInterConnects { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            // Makes a copy that carries the new version with the same data and id collection,
            // leaving this instance as it was.
            return new GetInterConnectsResultInfo(GetInterConnects, _entityIds, version);
        }
    }
}
