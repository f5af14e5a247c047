/*
 * Turns a stakeholders query result into the typed result object. Create checks the kind of result
 * info it gets and picks a snapshot, either the one supplied or the store's current one. It then
 * hands the collection segment data down a chain of mappers. The segment mapper checks the type
 * name and maps the items, the page info and the total count. Each item id is looked up in the
 * snapshot and converted by the injected entity mapper. Every mapper in one call reads the same
 * snapshot, so all items come from one state of the store.
 */
namespace AtlasQLNS.State
{
    /// <summary>
    /// Builds the typed stakeholders result, resolving each listed item from the entity store
    /// snapshot.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetStakeHoldersResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetStakeHoldersResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// The store is read only to get its current snapshot, and only when Create is called
        /// without one.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Converts a stored stakeholder entity into the item type; this factory always passes null
        /// as the mapper's second argument.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.StakeholdersEntity, global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders> _getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper;

        /// <summary>
        /// Both dependencies are required, and a null for either throws ArgumentNullException
        /// naming that parameter, so no factory is built with a missing dependency.
        /// </summary>
        public GetStakeHoldersResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.StakeholdersEntity, global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders> getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper)
        {
            _entityStore =
                entityStore ??
                throw new global::System.ArgumentNullException(nameof(entityStore));
            _getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper =
                getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper ??
                throw new global::System.ArgumentNullException(nameof(getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper));
        }

        /// <summary>
        /// Reports the result interface as the type this factory produces, not the concrete class
        /// that Create returns.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::AtlasQLNS.IGetStakeHoldersResult);

        public global::AtlasQLNS.GetStakeHoldersResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Without an explicit snapshot the store's current one is read at call time.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Only stakeholders result info is accepted; anything else throws ArgumentException.
            if (dataInfo is global::AtlasQLNS.State.GetStakeHoldersResultInfo resultInfo)
            {
                // A null GetStakeHolders segment does not throw; the result then wraps a null
                // segment.
                return new global::AtlasQLNS.GetStakeHoldersResult(MapIGetStakeHolders_GetStakeHolders(resultInfo.GetStakeHolders,
                    snapshot));
            }

            throw new global::System.ArgumentException("GetStakeHoldersResultInfo expected.");
        }

        /// <summary>
        /// Returns null only for null data; otherwise it builds a segment or throws, so a non-null
        /// input never yields null.
        /// </summary>
        private global::AtlasQLNS.IGetStakeHolders_GetStakeHolders? MapIGetStakeHolders_GetStakeHolders(
            global::AtlasQLNS.State.StakeholdersCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null) return null;

            global::AtlasQLNS.IGetStakeHolders_GetStakeHolders? entityTypeInfo = null;
            // Ordinal match on the segment type name; any other name throws NotSupportedException.
            if (data?.__typename.Equals("StakeholdersCollectionSegment", global::System.StringComparison.Ordinal) ==
                true)
            {
                // Items may be null and are passed on as null; page info and total count are
                // required.
                global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items>?
                    mapped_items = MapIGetStakeHolders_GetStakeHolders_ItemsArray(data.Items, snapshot);
                // PageInfo is checked for null here because the page info mapper takes
                // non-nullable data and reads its type name with no guard.
                global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_PageInfo
                    mapped_pageInfo =
                        MapNonNullableIGetStakeHolders_GetStakeHolders_PageInfo(
                            data.PageInfo ?? throw new global::System.ArgumentNullException(), snapshot);
                // A null total count throws; zero is a valid count for an empty page.
                global::System.Int32? mapped_totalCount = data.TotalCount;
                if (mapped_totalCount is null)
                {
                    throw new global::System.ArgumentNullException();
                }
                // Example: a total count of 42 with 10 item ids and HasNextPage true gives a
                // segment of 10 items, the next-page flag set and a count of 42. The count is not
                // checked against the number of items.
                entityTypeInfo = new global::AtlasQLNS.GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment(mapped_items, mapped_pageInfo, mapped_totalCount.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items>? MapIGetStakeHolders_GetStakeHolders_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null input yields null, not an empty list.
            if (list is null)
            {
                return null;
            }

            // Example: ids [A, null, B] give [itemA, null, itemB], three entries in the same
            // positions.
            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items>();
            // Null ids become null entries so the output keeps the server's order and length.
            foreach (var item in list)
            {
                items.Add(
                    MapIGetStakeHolders_GetStakeHolders_Items(
                        item,
                        snapshot));
            }

            return items;
        }

        /// <summary>
        /// The id's entity name chooses the mapper. A known name whose entity is missing from the
        /// snapshot is an error, not a skipped item.
        /// </summary>
        private global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items? MapIGetStakeHolders_GetStakeHolders_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Only ids named "Stakeholders" are mapped; any other name throws.
            if (entityId.Value.Name.Equals("Stakeholders", global::System.StringComparison.Ordinal))
            {
                // A referenced id missing from the snapshot throws GraphQLClientException.
                return _getStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.StakeholdersEntity>(entityId.Value) ??
                    throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// The caller must rule out null data first, since the type name is read directly.
        /// </summary>
        private global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_PageInfo MapNonNullableIGetStakeHolders_GetStakeHolders_PageInfo(
            global::AtlasQLNS.State.CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // The null! placeholder is never returned, because each branch either assigns a page
            // info or throws.
            global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_PageInfo entityTypeInfo = null!;
            // Both paging flags are required; a null in either throws before the page info object
            // is built.
            if (data.__typename.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal))
            {
                global::System.Boolean? mapped_hasNextPage = data.HasNextPage;
                if (mapped_hasNextPage is null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::System.Boolean? mapped_hasPreviousPage = data.HasPreviousPage;
                if (mapped_hasPreviousPage is null)
                {
                    throw new global::System.ArgumentNullException();
                }
                // The flags pass through unchanged; for example, HasNextPage true and
                // HasPreviousPage false give a page info with exactly those two values.
                entityTypeInfo = new global::AtlasQLNS.GetStakeHolders_GetStakeHolders_PageInfo_CollectionSegmentInfo(mapped_hasNextPage.Value, mapped_hasPreviousPage.Value);
            }
            else
            {
                // Thrown when the type name is not "CollectionSegmentInfo" under an ordinal
                // comparison, so a name that differs only in case is also rejected.
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Non-generic entry forwards to the typed Create.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);
    }
}
