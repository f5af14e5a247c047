/*
 * Turns the stored result info of the GetComponents query into the typed GetComponentsResult
 * object graph. Create picks a snapshot, checks the info type, then hands the collection-segment
 * data to a chain of private mappers. The segment mapper builds the item list, the page info and
 * the total count; the list mapper walks the entity ids; the item mapper loads each entity from
 * the snapshot and converts it through the injected entity mapper. Every entity lookup in one
 * Create call goes through the same snapshot, and an unknown type name or a missing required field
 * ends in an exception rather than a partial result.
 */
namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetComponentsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetComponentsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Supplies the current snapshot when Create is called without one.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Converts a stored ComponentsEntity into the result's item type; called once for each
        /// non-null item id whose type name is "Components".
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ComponentsEntity, global::AtlasQLNS.GetComponents_GetComponents_Items_Components> _getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper;

        public GetComponentsResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ComponentsEntity, global::AtlasQLNS.GetComponents_GetComponents_Items_Components> getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper)
        {
            // Both dependencies are checked once here, so the mapping methods use them without
            // further null checks.
            _entityStore =
                entityStore ??
                throw new global::System.ArgumentNullException(nameof(entityStore));
            _getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper =
                getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper ??
                throw new global::System.ArgumentNullException(nameof(getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper));
        }

        /// <summary>
        /// Reports the result interface, not the concrete class, to callers that reach this factory
        /// through the non-generic interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::AtlasQLNS.IGetComponentsResult);

        public global::AtlasQLNS.GetComponentsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // The store's current snapshot is read only when the caller passes none.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Any other IOperationResultDataInfo falls through to the ArgumentException below.
            if (dataInfo is global::AtlasQLNS.State.GetComponentsResultInfo resultInfo)
            {
                // A null GetComponents field yields a result that wraps null, not an error.
                return new global::AtlasQLNS.GetComponentsResult(MapIGetComponents_GetComponents(resultInfo.GetComponents,
                    snapshot));
            }

            throw new global::System.ArgumentException("GetComponentsResultInfo expected.");
        }

        private global::AtlasQLNS.IGetComponents_GetComponents? MapIGetComponents_GetComponents(
            global::AtlasQLNS.State.ComponentsCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null data maps to null; non-null data must carry the exact type name
            // "ComponentsCollectionSegment" (ordinal, case-sensitive), otherwise
            // NotSupportedException is thrown.
            if (data is null) return null;

            global::AtlasQLNS.IGetComponents_GetComponents? entityTypeInfo = null;
            if (data?.__typename.Equals("ComponentsCollectionSegment", global::System.StringComparison.Ordinal) ==
                true)
            {
                global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetComponents_GetComponents_Items>?
                    mapped_items = MapIGetComponents_GetComponents_ItemsArray(data.Items, snapshot);
                // PageInfo and TotalCount are required and throw ArgumentNullException when
                // missing, while a null Items list stays null in the result.
                global::AtlasQLNS.IGetComponents_GetComponents_PageInfo
                    mapped_pageInfo =
                        MapNonNullableIGetComponents_GetComponents_PageInfo(
                            data.PageInfo ?? throw new global::System.ArgumentNullException(), snapshot);
                // TotalCount is copied as given; for example 0 together with an empty Items list
                // maps to an empty segment, not a null one.
                global::System.Int32? mapped_totalCount = data.TotalCount;
                if (mapped_totalCount is null)
                {
                    throw new global::System.ArgumentNullException();
                }
                entityTypeInfo = new global::AtlasQLNS.GetComponents_GetComponents_ComponentsCollectionSegment(mapped_items, mapped_pageInfo, mapped_totalCount.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Keeps order and length: ids [A, null, B] map to [itemA, null, itemB], because a null id
        /// becomes a null entry instead of being dropped; an empty list maps to an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetComponents_GetComponents_Items>? MapIGetComponents_GetComponents_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetComponents_GetComponents_Items>();
            foreach (var item in list)
            {
                items.Add(
                    MapIGetComponents_GetComponents_Items(
                        item,
                        snapshot));
            }

            return items;
        }

        private global::AtlasQLNS.IGetComponents_GetComponents_Items? MapIGetComponents_GetComponents_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // The id's type name selects the mapper; only "Components" is handled and any other
            // name throws NotSupportedException.
            if (entityId.Value.Name.Equals("Components", global::System.StringComparison.Ordinal))
            {
                // An id whose entity is absent from the snapshot throws GraphQLClientException
                // instead of mapping to null.
                return _getComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ComponentsEntity>(entityId.Value) ??
                    throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new global::System.NotSupportedException();
        }

        private global::AtlasQLNS.IGetComponents_GetComponents_PageInfo MapNonNullableIGetComponents_GetComponents_PageInfo(
            global::AtlasQLNS.State.CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // The null! value is never returned, because each branch below either assigns or
            // throws.
            global::AtlasQLNS.IGetComponents_GetComponents_PageInfo entityTypeInfo = null!;
            // Both paging flags must be present; a null HasNextPage or HasPreviousPage throws
            // ArgumentNullException.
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
                entityTypeInfo = new global::AtlasQLNS.GetComponents_GetComponents_PageInfo_CollectionSegmentInfo(mapped_hasNextPage.Value, mapped_hasPreviousPage.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Non-generic entry point; forwards to the typed Create with the given snapshot.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);
    }
}
