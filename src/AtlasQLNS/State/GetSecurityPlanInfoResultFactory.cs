/*
 * Builds the typed GetSecurityPlanInfoResult from the stored result info of the
 * GetSecurityPlanInfo query. Create resolves a snapshot, checks the info type and passes the
 * collection-segment data down a chain of private mappers. The segment mapper assembles items,
 * page info and total count; the list mapper walks entity ids; the item mapper loads a
 * security_plansEntity from the snapshot and converts it with the injected mapper. A second entity
 * path reads facilitiesEntity by id through its own injected mapper, and two further mappers build
 * person objects directly from atlasUserData values without consulting the store. Each mapper
 * accepts only one exact type name and throws NotSupportedException for anything else.
 */
namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfoResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.GetSecurityPlanInfoResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Source of the current snapshot when Create receives none.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Turns a stored security_plansEntity into the item type of the result; used for each
        /// non-null item id whose type name is "security_plans".
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_plansEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans> _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper;
        /// <summary>
        /// Turns a stored facilitiesEntity into the facility type; used by the facility mapper for
        /// ids whose type name is "facilities".
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities> _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper;

        public GetSecurityPlanInfoResultFactory(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_plansEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans> getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper,
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities> getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper)
        {
            // All three dependencies are checked here, so a missing one fails at construction
            // instead of in the middle of a mapping.
            _entityStore =
                entityStore ??
                throw new global::System.ArgumentNullException(nameof(entityStore));
            _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper =
                getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper ??
                throw new global::System.ArgumentNullException(nameof(getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper));
            _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper =
                getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper ??
                throw new global::System.ArgumentNullException(nameof(getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper));
        }

        /// <summary>
        /// Exposes the result interface type for lookups through the non-generic factory interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::AtlasQLNS.IGetSecurityPlanInfoResult);

        public global::AtlasQLNS.GetSecurityPlanInfoResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Falls back to the store's current snapshot only when none is passed in.
            snapshot ??= _entityStore.CurrentSnapshot;

            // Only GetSecurityPlanInfoResultInfo is accepted; any other info type reaches the
            // ArgumentException below.
            if (dataInfo is global::AtlasQLNS.State.GetSecurityPlanInfoResultInfo resultInfo)
            {
                // A null GetSecurityPlanInfo field produces a result that wraps null rather than
                // throwing.
                return new global::AtlasQLNS.GetSecurityPlanInfoResult(MapIGetSecurityPlanInfo_GetSecurityPlanInfo(resultInfo.GetSecurityPlanInfo,
                    snapshot));
            }

            throw new global::System.ArgumentException("GetSecurityPlanInfoResultInfo expected.");
        }

        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo? MapIGetSecurityPlanInfo_GetSecurityPlanInfo(
            global::AtlasQLNS.State.SecurityPlansCollectionSegmentData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null data maps to null; otherwise the type name must equal
            // "SecurityPlansCollectionSegment" exactly, else NotSupportedException.
            if (data is null) return null;

            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo? entityTypeInfo = null;
            if (data?.__typename.Equals("SecurityPlansCollectionSegment", global::System.StringComparison.Ordinal) ==
                true)
            {
                global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items>?
                    mapped_items = MapIGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsArray(data.Items, snapshot);
                // Unlike Items, which may stay null, a missing PageInfo throws
                // ArgumentNullException before any page flags are read.
                global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo
                    mapped_pageInfo =
                        MapNonNullableIGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo(
                            data.PageInfo ?? throw new global::System.ArgumentNullException(), snapshot);
                // TotalCount is required; a null value throws, while any integer, including 0, is
                // passed through unchanged.
                global::System.Int32? mapped_totalCount = data.TotalCount;
                if (mapped_totalCount is null)
                {
                    throw new global::System.ArgumentNullException();
                }
                entityTypeInfo = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment(mapped_items, mapped_pageInfo, mapped_totalCount.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Preserves length and order, so a null id becomes a null entry: ids [P1, null] map to
        /// [plan1, null]; an empty list maps to an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items>? MapIGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items>();
            foreach (var item in list)
            {
                items.Add(
                    MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items(
                        item,
                        snapshot));
            }

            return items;
        }

        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items? MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Only ids named "security_plans" are mapped; any other type name throws
            // NotSupportedException.
            if (entityId.Value.Name.Equals("security_plans", global::System.StringComparison.Ordinal))
            {
                // If the snapshot holds no entity for the id, GraphQLClientException is thrown
                // instead of returning null, so a null item means only a null id.
                return _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Security_PlansFromsecurity_PlansEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.security_plansEntity>(entityId.Value) ??
                    throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Follows the same pattern as the item mapper but for facility ids: null id gives null, a
        /// name other than "facilities" throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility? MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                // A facility id with no entity in the snapshot throws GraphQLClientException.
                return _getSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_FacilitiesFromfacilitiesEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.facilitiesEntity>(entityId.Value) ??
                    throw new global::StrawberryShake.GraphQLClientException(), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds the owner straight from the embedded atlasUserData value; the snapshot parameter
        /// is not read here.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner? MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(
            global::AtlasQLNS.State.atlasUserData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null) return null;

            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner? entityTypeInfo = null;
            // The value must carry the exact type name "atlasUser"; any other name throws
            // NotSupportedException.
            if (data?.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal) ==
                true)
            {
                // FirstName, LastName, Email and PhoneNumber are passed on as they are, without
                // the null checks applied to the paging fields.
                entityTypeInfo = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner_atlasUser(data.FirstName, data.LastName, data.Email, data.PhoneNumber);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Same shape as the system-owner mapper, kept separate because this field has its own
        /// result type.
        /// </summary>
        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer? MapIGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(
            global::AtlasQLNS.State.atlasUserData? data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (data is null) return null;

            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer? entityTypeInfo = null;
            if (data?.__typename.Equals("atlasUser", global::System.StringComparison.Ordinal) ==
                true)
            {
                // Copies the same four user fields without null checks; the snapshot is unused
                // here as well.
                entityTypeInfo = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer_atlasUser(data.FirstName, data.LastName, data.Email, data.PhoneNumber);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        private global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo MapNonNullableIGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo(
            global::AtlasQLNS.State.CollectionSegmentInfoData data,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // The null! value is never returned, because each branch below either assigns or
            // throws.
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo entityTypeInfo = null!;
            if (data.__typename.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal))
            {
                // HasNextPage and HasPreviousPage must both be present; either one being null
                // throws ArgumentNullException.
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
                entityTypeInfo = new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo_CollectionSegmentInfo(mapped_hasNextPage.Value, mapped_hasPreviousPage.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entityTypeInfo;
        }

        /// <summary>
        /// Non-generic entry point; forwards to the typed Create with the snapshot it receives.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
            => Create(dataInfo, snapshot);
    }
}
