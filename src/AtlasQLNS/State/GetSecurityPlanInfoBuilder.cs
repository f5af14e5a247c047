/*
 * Turns the JSON data of a GetSecurityPlanInfo GraphQL response into entity-store writes plus a
 * result info object. BuildData opens one entity store update session and passes it down a chain
 * of private methods. The segment method reads the items array, page info and total count. The
 * item method writes each security plan entity, which in turn writes its facility entity and
 * builds the owner and security officer as plain data objects. Every entity id met on the way goes
 * into one shared set, which the result info carries with the snapshot version taken at the end of
 * the session. Leaf values go through the scalar parsers resolved in the constructor; absent
 * required values raise ArgumentNullException, and unexpected __typename or entity names raise
 * NotSupportedException.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;

namespace AtlasQLNS.State
{
    /// <summary>
    /// Derives from OperationResultBuilder for IGetSecurityPlanInfoResult and overrides its two
    /// members. BuildData maps response data into the store, and ResultDataFactory, given in the
    /// constructor, is exposed to the base class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfoBuilder
        : global::StrawberryShake.OperationResultBuilder<global::AtlasQLNS.IGetSecurityPlanInfoResult>
    {
        /// <summary>
        /// Store whose update session receives every security plan and facility entity this builder
        /// writes.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Reads the entity id out of each entity JSON object; the id's Name decides which entity
        /// type the object is mapped to.
        /// </summary>
        private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
        /// <summary>
        /// Scalar parsers, one per GraphQL scalar the query returns; each takes the raw JSON value
        /// read by JsonElement and returns the .NET value.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        /// <summary>
        /// DateTime values arrive as JSON strings, so this parser goes from string to
        /// DateTimeOffset rather than from a JSON date type.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;

        /// <summary>
        /// Fails fast: a null store, id serializer or data factory throws ArgumentNullException,
        /// and a scalar name with no registered parser throws ArgumentException. As a result, every
        /// parser field is set before BuildData can run.
        /// </summary>
        public GetSecurityPlanInfoBuilder(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityIdSerializer idSerializer,
            global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSecurityPlanInfoResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
            _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Parsers are looked up by GraphQL scalar name, e.g. "Int" serves both totalCount and
            // the id fields of plans and facilities.
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ??
                throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ??
                throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        /// <summary>
        /// Set once in the constructor and never replaced; it turns the info returned by BuildData
        /// into the typed result.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSecurityPlanInfoResult> ResultDataFactory { get; }

        /// <summary>
        /// Runs all store writes inside one Update call, so the plans and facilities of one
        /// response land in a single session. The returned info carries the segment data, the ids
        /// touched and the snapshot version.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // Shared by every Update_ method below; each adds the id it writes, so a plan
            // appearing twice in items is still listed once.
            var entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
            // The null! only quiets the compiler: snapshot gets its value inside the update
            // callback and is read after Update returns.
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.SecurityPlansCollectionSegmentData? getSecurityPlanInfoId = null;

            _entityStore.Update(session =>
            {
                // A missing GetSecurityPlanInfo property yields a null segment here rather than an
                // error.
                getSecurityPlanInfoId =
                    Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo(
                        session,
                        obj.GetPropertyOrNull("GetSecurityPlanInfo"),
                        entityIds);

                // Taken after all writes so that its Version matches the state that includes this
                // response.
                snapshot = session.CurrentSnapshot;
            });

            return new global::AtlasQLNS.State.GetSecurityPlanInfoResultInfo(getSecurityPlanInfoId, entityIds, snapshot.Version);
        }
        /// <summary>
        /// Builds the segment value object; only the __typename "SecurityPlansCollectionSegment" is
        /// accepted.
        /// </summary>
        private global::AtlasQLNS.State.SecurityPlansCollectionSegmentData? Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            // GetProperty, unlike GetPropertyOrNull, throws KeyNotFoundException when __typename
            // is absent from the object.
            var typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("SecurityPlansCollectionSegment", global::System.StringComparison.Ordinal) == true)
            {
                // Arguments are evaluated left to right, so the item entities are set in the
                // session before pageInfo and totalCount are read. A missing pageInfo or
                // totalCount therefore throws after those writes.
                return new global::AtlasQLNS.State.SecurityPlansCollectionSegmentData(
                    typename,
                    Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsEntityArray(
                        session,
                        obj.GetPropertyOrNull("items"),
                        entityIds),
                    Deserialize_NonNullableIGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo(
                        obj.GetPropertyOrNull("pageInfo")),
                    Deserialize_NonNullableInt32(
                        obj.GetPropertyOrNull("totalCount")));
            }

            // Reached when __typename is null or names any other type.
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Maps the items array to entity ids in array order; e.g. three plan objects give a list
        /// of three ids, while the plans themselves go to the store. A missing items property gives
        /// null, whereas an empty array gives an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsEntityArray(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            var list = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();
            // EnumerateArray throws if items is not a JSON array. Each element is passed in as a
            // present value, so the item method's null return is not reached from this loop.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsEntity(session, element, entityIds));
            }

            return list;
        }

        /// <summary>
        /// Writes one security plan into the session and returns its id for the segment's item
        /// list.
        /// </summary>
        private global::StrawberryShake.EntityId? Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_ItemsEntity(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            // The id is recorded before the name check, so an object with an unexpected entity
            // name is already in the set when NotSupportedException is thrown.
            var entityId = _idSerializer.Parse(obj.Value);
            entityIds.Add(entityId);

            // Only ids whose Name is exactly "security_plans" (ordinal, case-sensitive) map to
            // security_plansEntity.
            if (entityId.Name.Equals("security_plans", global::System.StringComparison.Ordinal))
            {
                // Both branches construct the plan from this response alone, in constructor order.
                // Nullable fields missing from the JSON become null, and required ones throw.
                if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.security_plansEntity>(entityId, out var v7memberEntity))
                {
                    // The facility is written into the session while these arguments are
                    // evaluated, so it is set before the plan that refers to it by id.
                    session.SetEntity(entityId, new global::AtlasQLNS.State.security_plansEntity(
                        Deserialize_NonNullableInt32(
                            obj.GetPropertyOrNull("id")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("uuid")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("systemName")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("description")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("fedrampDateSubmitted")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("dateLastUpdated")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("authorizationBoundary")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("overallCategorization")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("availability")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("integrity")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("confidentiality")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("dateCreated")),
                            Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_FacilityEntity(
                                session,
                                obj.GetPropertyOrNull("facility"),
                                entityIds),
                        Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(
                            obj.GetPropertyOrNull("systemOwner")),
                        Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(
                            obj.GetPropertyOrNull("planInformationSystemSecurityOfficer")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationType")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationLevel")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationStatus")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampId")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("status")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("categorizationJustification")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("systemType")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("dataFlow")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("fedrampDateAuthorized")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("approvalDate")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("expirationDate"))
                ));
                }
                else
                {
                    // First sighting of this plan in the snapshot: the same mapping as the branch
                    // above creates it.
                    session.SetEntity(entityId, new global::AtlasQLNS.State.security_plansEntity(
                        Deserialize_NonNullableInt32(
                            obj.GetPropertyOrNull("id")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("uuid")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("systemName")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("description")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("fedrampDateSubmitted")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("dateLastUpdated")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("authorizationBoundary")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("overallCategorization")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("availability")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("integrity")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("confidentiality")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("dateCreated")),
                            Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_FacilityEntity(
                                session,
                                obj.GetPropertyOrNull("facility"),
                                entityIds),
                        Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(
                            obj.GetPropertyOrNull("systemOwner")),
                        Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(
                            obj.GetPropertyOrNull("planInformationSystemSecurityOfficer")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationType")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationLevel")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampAuthorizationStatus")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("fedrampId")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("status")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("categorizationJustification")),
                        Deserialize_NonNullableString(
                            obj.GetPropertyOrNull("systemType")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("dataFlow")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("fedrampDateAuthorized")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("approvalDate")),
                        Deserialize_DateTimeOffset(
                            obj.GetPropertyOrNull("expirationDate"))
                ));
                }

                // The id, not the entity, goes back into the list, so readers resolve the plan
                // through the snapshot.
                return entityId;
            }

            // Reached for any entity name other than "security_plans".
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Int: no element throws ArgumentNullException, and a value that is not a number
        /// or does not fit in Int32 makes GetInt32 throw.
        /// </summary>
        private int Deserialize_NonNullableInt32(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _intParser.Parse(obj.Value.GetInt32())!;
        }

        /// <summary>
        /// Optional String: no element gives null; otherwise the raw string goes through the String
        /// parser.
        /// </summary>
        private string? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }
            return _stringParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Required String: same parser as Deserialize_String, but an absent element throws, e.g. a
        /// plan without systemName makes the whole BuildData call throw.
        /// </summary>
        private string Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _stringParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Optional DateTime: the element is read as a JSON string and handed to the DateTime
        /// parser; GetString throws if the element is a number, boolean, object or array.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }
            return _dateTimeParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Writes one facility and returns its id for the plan's facility field; a missing facility
        /// gives null and writes nothing.
        /// </summary>
        private global::StrawberryShake.EntityId? Update_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_FacilityEntity(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            var entityId = _idSerializer.Parse(obj.Value);
            entityIds.Add(entityId);

            // Ids with any Name other than "facilities" fall through to NotSupportedException.
            if (entityId.Name.Equals("facilities", global::System.StringComparison.Ordinal))
            {
                // When the facility is already in the snapshot, only id, name and address come
                // from this response. City, State, ZipCode and Description are carried over from
                // the stored entity, so values filled in by an earlier response survive this one.
                if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.facilitiesEntity>(entityId, out var v7memberEntity))
                {
                    session.SetEntity(entityId, new global::AtlasQLNS.State.facilitiesEntity(
                        Deserialize_NonNullableInt32(
                            obj.GetPropertyOrNull("id")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("name")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("address")),
                        v7memberEntity.City,
                        v7memberEntity.State,
                        v7memberEntity.ZipCode,
                        v7memberEntity.Description
                        
                    ));
                }
                else
                {
                    // New facility: the four fields this query does not select start as null until
                    // another response supplies them.
                    session.SetEntity(entityId, new global::AtlasQLNS.State.facilitiesEntity(
                        Deserialize_NonNullableInt32(
                            obj.GetPropertyOrNull("id")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("name")),
                        Deserialize_String(
                            obj.GetPropertyOrNull("address")),
                        null,
                        null,
                        null,
                        null
                        
                    ));
                }

                return entityId;
            }

            throw new global::System.NotSupportedException();
        }
        /// <summary>
        /// Builds the system owner as a plain data object rather than a store entity, so it gets no
        /// id and adds nothing to entityIds. Only the typename "atlasUser" is accepted.
        /// </summary>
        private global::AtlasQLNS.State.atlasUserData? Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            var typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                // Only firstName, lastName, email and phoneNumber are read. The other
                // atlasUserData positions are passed default, so they hold null or the type's
                // default in this result.
                return new global::AtlasQLNS.State.atlasUserData(
                    typename,
                    Deserialize_String(
                        obj.GetPropertyOrNull("firstName")),
                    Deserialize_String(
                        obj.GetPropertyOrNull("lastName")),
                    default,
                    Deserialize_String(
                        obj.GetPropertyOrNull("email")),
                    default,
                    Deserialize_String(
                        obj.GetPropertyOrNull("phoneNumber")),
                    default,
                    default,
                    default,
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Same mapping as the system owner, applied to the planInformationSystemSecurityOfficer
        /// object.
        /// </summary>
        private global::AtlasQLNS.State.atlasUserData? Deserialize_IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            var typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.atlasUserData(
                    typename,
                    Deserialize_String(
                        obj.GetPropertyOrNull("firstName")),
                    Deserialize_String(
                        obj.GetPropertyOrNull("lastName")),
                    default,
                    Deserialize_String(
                        obj.GetPropertyOrNull("email")),
                    default,
                    Deserialize_String(
                        obj.GetPropertyOrNull("phoneNumber")),
                    default,
                    default,
                    default,
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Page info is required: no element throws ArgumentNullException, and a typename other
        /// than "CollectionSegmentInfo" throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.State.CollectionSegmentInfoData Deserialize_NonNullableIGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal) == true)
            {
                // Both flags are required booleans; e.g. true and false give a segment that has a
                // next page but no previous one.
                return new global::AtlasQLNS.State.CollectionSegmentInfoData(
                    typename,
                    Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("hasNextPage")),
                    Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("hasPreviousPage")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Boolean: no element throws ArgumentNullException, and GetBoolean throws when
        /// the value is not JSON true or false.
        /// </summary>
        private bool Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _booleanParser.Parse(obj.Value.GetBoolean())!;
        }
    }
}
