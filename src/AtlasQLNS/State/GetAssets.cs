/*
 * Turns the data part of a GetAssets query answer into typed result objects. GetAssetsResultInfo
 * carries the raw collection-segment data, the ids of the entities it references and a version.
 * GetAssetsResultFactory.Create takes such an info and walks it top down: first the segment, then
 * its page info and total count, then each item id, which is resolved against an entity store
 * snapshot and passed to an injected entity mapper. Entities are read from the snapshot given to
 * Create, or from the store's current snapshot when none is given. Each map step checks the
 * GraphQL __typename or entity name by exact ordinal match and throws NotSupportedException for
 * anything else.
 */
namespace AtlasQLNS.State
{
    /// <summary>
    /// Holds nothing but its injected store and two mappers, so one instance can serve many Create
    /// calls; the constructor rejects a null for any of the three.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssetsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<AtlasQLNS.GetAssetsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Supplies the snapshot used when Create is called without one.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Converts an AssetMappings entity read from the snapshot into one item of the result
        /// list.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<AssetMappingsEntity, AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings> _getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper;
        /// <summary>
        /// Converts an assets entity into the nested asset object; within this class only
        /// MapIGetAssets_GetAssets_Items_Asset calls it.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<assetsEntity, AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets> _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper;

        public GetAssetsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<AssetMappingsEntity, AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings> getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper,
            global::StrawberryShake.IEntityMapper<assetsEntity, AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets> getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper)
        {
            _entityStore = entityStore ?? throw new System.ArgumentNullException(nameof(entityStore));
            _getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper = getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper ?? throw new System.ArgumentNullException(nameof(getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper));
            _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper = getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper ?? throw new System.ArgumentNullException(nameof(getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper));
        }

        /// <summary>
        /// Reports the interface type IGetAssetsResult as the result type, not the concrete
        /// GetAssetsResult class that Create returns.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(AtlasQLNS.IGetAssetsResult);


        public AtlasQLNS.GetAssetsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Every entity lookup made during this call is handed this one snapshot object, so a
            // caller can pin a specific snapshot by passing it in.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Only the matching info type is accepted, and any other IOperationResultDataInfo ends
            // in the ArgumentException below. A null GetAssets inside a matching info yields a
            // result that wraps null.
            if (dataInfo is GetAssetsResultInfo cast)
            {
                return new AtlasQLNS.GetAssetsResult(MapIGetAssets_GetAssets(cast.GetAssets, snapshot));
            }

            throw new System.ArgumentException("GetAssetsResultInfo expected.");
        }

        private AtlasQLNS.IGetAssets_GetAssets? MapIGetAssets_GetAssets(
            AssetMappingsCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // A missing segment is allowed and maps to null rather than throwing.
            if (data is null)
            {
                return null;
            }

            AtlasQLNS.IGetAssets_GetAssets? returnValue = default;

            // The type name must match exactly and case-sensitively, so for example
            // "assetMappingsCollectionSegment" falls through to NotSupportedException.
            if (data?.__typename.Equals("AssetMappingsCollectionSegment", System.StringComparison.Ordinal) == true)
            {
                // Items may be null, but a null PageInfo or TotalCount throws
                // ArgumentNullException before the segment object is built.
                returnValue = new AtlasQLNS.GetAssets_GetAssets_AssetMappingsCollectionSegment(
                    MapIGetAssets_GetAssets_ItemsArray(data.Items, snapshot),
                    MapNonNullableIGetAssets_GetAssets_PageInfo(data.PageInfo ?? throw new System.ArgumentNullException(), snapshot),
                    data.TotalCount ?? throw new System.ArgumentNullException());
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<AtlasQLNS.IGetAssets_GetAssets_Items>? MapIGetAssets_GetAssets_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            // Builds a fresh list in input order with one slot per id, so ids [a, null, b] give
            // [item a, null, item b].
            var newList = new global::System.Collections.Generic.List<AtlasQLNS.IGetAssets_GetAssets_Items>();

            foreach (global::StrawberryShake.EntityId? current in list)
            {
                 // Null ids are kept as null elements rather than skipped, so each result index
                 // lines up with its id.
                 newList.Add(MapIGetAssets_GetAssets_Items(current, snapshot));
            }

            return newList;
        }

        private AtlasQLNS.IGetAssets_GetAssets_Items? MapIGetAssets_GetAssets_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Only entities whose id name is AssetMappings can be items; any other name throws
            // NotSupportedException.
            if (entityId.Value.Name.Equals("AssetMappings", global::System.StringComparison.Ordinal))
            {
                // An id with no entity in the snapshot throws GraphQLClientException instead of
                // producing a null item.
                return _getAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper.Map(snapshot.GetEntity<AssetMappingsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new System.NotSupportedException();
        }

        private AtlasQLNS.IGetAssets_GetAssets_Items_Asset? MapIGetAssets_GetAssets_Items_Asset(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Follows the same pattern as the item mapping, but for ids named assets, which are
            // resolved through the assets mapper.
            if (entityId.Value.Name.Equals("assets", global::System.StringComparison.Ordinal))
            {
                return _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper.Map(snapshot.GetEntity<assetsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Unlike the segment mapper, this takes non-null data and never returns null; both paging
        /// flags must be present, or ArgumentNullException is thrown.
        /// </summary>
        private AtlasQLNS.IGetAssets_GetAssets_PageInfo MapNonNullableIGetAssets_GetAssets_PageInfo(
            CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {

            AtlasQLNS.IGetAssets_GetAssets_PageInfo? returnValue = default;

            if (data.__typename.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal))
            {
                returnValue = new AtlasQLNS.GetAssets_GetAssets_PageInfo_CollectionSegmentInfo(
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
        /// Untyped entry point for the non-generic interface. It forwards to the typed Create, so
        /// the same type checks and snapshot fallback apply.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);

    }

    /// <summary>
    /// Immutable carrier for one GetAssets answer, holding the segment data, the entity ids it
    /// references and a version number. entityIds must not be null, while getAssets may be.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssetsResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        private readonly global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> _entityIds;
        private readonly ulong _version;

        public GetAssetsResultInfo(
            AssetMappingsCollectionSegmentData? getAssets,
            global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> entityIds,
            ulong version)
        {
            GetAssets = getAssets;
            _entityIds = entityIds ?? throw new System.ArgumentNullException(nameof(entityIds));
            _version = version;
        }

        public AssetMappingsCollectionSegmentData? GetAssets { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => _entityIds;

        public ulong Version => _version;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            // Returns a new instance that shares the same data and id collection and differs only
            // in Version; this instance is left unchanged.
            return new GetAssetsResultInfo(GetAssets, _entityIds, version);
        }
    }
}
