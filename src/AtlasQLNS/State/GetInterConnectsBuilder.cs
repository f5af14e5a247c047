/*
 * Turns the JSON data of a GetInterConnects GraphQL response into client result data and fills the
 * entity store with the returned interconnection items. BuildData opens one entity-store update
 * session and walks the GetInterConnects object into a segment record that holds item ids, page
 * info and a total count, collecting every item id it sees along the way. Each item is written to
 * the store as an InterconnectionsEntity and referenced from the segment only by its EntityId;
 * nested users and page info are built inline as plain data records. Leaf values go through
 * parsers resolved once by scalar name in the constructor. A required field with no value throws
 * ArgumentNullException, and any __typename other than the expected one throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace AtlasQLNS.State
{
    /// <summary>
    /// Result builder for the GetInterConnects operation; the OperationResultBuilder base calls
    /// BuildData with the response's data element and then uses ResultDataFactory to turn the
    /// returned info into an IGetInterConnectsResult.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetInterConnectsBuilder : global::StrawberryShake.OperationResultBuilder<global::AtlasQLNS.IGetInterConnectsResult>
    {
        /// <summary>
        /// Every write made by this builder happens inside a single Update call on this store, so
        /// the items of one response are stored together.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Reads an item's JSON into an EntityId whose Name decides which entity type the item is
        /// stored as.
        /// </summary>
        private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        /// <summary>
        /// DateTime values travel in JSON as strings, so this parser maps a string to
        /// DateTimeOffset rather than reading a JSON date type.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public GetInterConnectsBuilder(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityIdSerializer idSerializer,
            global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetInterConnectsResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The three injected collaborators are required; a null one fails construction at once
            // instead of on the first response.
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
            _idSerializer = idSerializer ?? throw new ArgumentNullException(nameof(idSerializer));
            ResultDataFactory = resultDataFactory ?? throw new ArgumentNullException(nameof(resultDataFactory));
            // Parsers are looked up by GraphQL scalar name; if any one is not registered,
            // construction throws ArgumentException rather than failing midway through a later
            // response.
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new ArgumentException("No serializer for type `Int` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new ArgumentException("No serializer for type `Boolean` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, DateTimeOffset>("DateTime") ?? throw new ArgumentException("No serializer for type `DateTime` found.");
        }

        /// <summary>
        /// Assigned only in the constructor and read by the base builder after BuildData returns.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetInterConnectsResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            // Collects the id of every item written in this call; a HashSet keeps one entry when
            // the same item appears twice in the list.
            var entityIds = new HashSet<global::StrawberryShake.EntityId>();
            // Both locals are placeholders, because their real values are only known once the
            // update lambda has run.
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.InterconnectionsCollectionSegmentData GetInterConnectsId = null!;

            // Deserialising inside the update session lets item methods both read the current
            // snapshot and write entities, with all writes committed as one update.
            _entityStore.Update(session =>
            {
                GetInterConnectsId = Deserialize_IGetInterConnects_GetInterConnects(
                                session,
                                obj.GetPropertyOrNull("GetInterConnects"),
                                entityIds)!;

                // Read after every entity write, so the version passed on below already includes
                // this response's items.
                snapshot = session.CurrentSnapshot;
            });
            // Packs the segment data, the touched ids and the snapshot version; the ids and
            // version let the client tie the result to the store state it was built from.
            return new global::AtlasQLNS.State.GetInterConnectsResultInfo(GetInterConnectsId, entityIds, snapshot.Version);
        }

        /// <summary>
        /// Builds the top-level segment record, with the items field reduced to a list of entity
        /// ids.
        /// </summary>
        private global::AtlasQLNS.State.InterconnectionsCollectionSegmentData? Deserialize_IGetInterConnects_GetInterConnects(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            // A missing or null GetInterConnects yields null here, so the result info then carries
            // a null segment despite the null-forgiving operator in BuildData.
            if(obj == null)
            {
                return null;
            }
            // GetProperty throws KeyNotFoundException when __typename is absent, so every non-null
            // object in the response must carry its type name.
            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch(__typename)
            {
                case "InterconnectionsCollectionSegment":
                // Arguments go in the order typename, item ids, page info, total count; page info
                // and totalCount are required and throw when missing.
                return new global::AtlasQLNS.State.InterconnectionsCollectionSegmentData(__typename, Update_IGetInterConnects_GetInterConnects_ItemsEntityArray(
                                            session,
                                            obj.GetPropertyOrNull("items"),
                                            entityIds), Deserialize_NonNullableIGetInterConnects_GetInterConnects_PageInfo(
                                            obj.GetPropertyOrNull("pageInfo")
                                        )
                    ,Deserialize_NonNullableInt32(
                                            obj.GetPropertyOrNull("totalCount")
                                        )
                    );
                // Only InterconnectionsCollectionSegment is accepted; any other type name aborts
                // the whole update.
                default: throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Returns null for a missing items field and otherwise one id per array element, in the
        /// order the server sent them.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetInterConnects_GetInterConnects_ItemsEntityArray(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj == null)
            {
                return null;
            }
            var list0 = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();

            // EnumerateArray throws InvalidOperationException if items is present but is not a
            // JSON array.
            foreach (var element0 in obj.Value.EnumerateArray())
            {
                // Every element goes through the item method, which writes the entity to the store
                // as a side effect and returns only its id.
                list0.Add(Update_IGetInterConnects_GetInterConnects_ItemsEntity(session, element0, entityIds));
            }

            return list0;
        }

        private global::StrawberryShake.EntityId? Update_IGetInterConnects_GetInterConnects_ItemsEntity(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj == null)
            {
                return null;
            }
            // The id is taken from the item's own JSON, so the id the serializer reads must be
            // part of each returned item.
            var id = _idSerializer.Parse(obj.Value);
            // Added before the type-name check, so even an item that then throws has already been
            // recorded in the set.
            entityIds.Add(id);
            // Ordinal comparison: an id whose name differs only in case falls through to
            // NotSupportedException.
            if (id.Name.Equals("Interconnections", StringComparison.Ordinal))
            {
                    // Both branches build the entity from the response alone with the same field
                    // list, so whatever was stored under this id is fully replaced, and an edit to
                    // the field list has to be made in both branches.
                    if (session.CurrentSnapshot.TryGetEntity(id, out global::AtlasQLNS.State.InterconnectionsEntity? existing))
                    {
                        session.SetEntity(id,
                            new InterconnectionsEntity(
                                Deserialize_NonNullableInt32(
                                obj.GetPropertyOrNull("id")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("uuid")),
                            Deserialize_NonNullableBoolean(
                                obj.GetPropertyOrNull("isPublic")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("name")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("organization")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("connectionType")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("authorizationType")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("agreementDate")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("expirationDate")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("status")),
                            Deserialize_IGetInterConnects_GetInterConnects_Items_Ao(
                                obj.GetPropertyOrNull("ao")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("description")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("sourceIpAddress")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("sourceFQDN")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalIpAddress")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalFQDN")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalPOC")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalPhone")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalEmail")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("dataDirection")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_IGetInterConnects_GetInterConnects_Items_InterconnectOwner(
                                obj.GetPropertyOrNull("interconnectOwner")),
                            Deserialize_NonNullableInt32(
                                obj.GetPropertyOrNull("parentId")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("parentModule"))));
                    }
                    else
                    {
                        session.SetEntity(id,
                            new InterconnectionsEntity(
                                Deserialize_NonNullableInt32(
                                obj.GetPropertyOrNull("id")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("uuid")),
                            Deserialize_NonNullableBoolean(
                                obj.GetPropertyOrNull("isPublic")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("name")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("organization")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("connectionType")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("authorizationType")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("agreementDate")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("expirationDate")),
                            Deserialize_NonNullableString(
                                obj.GetPropertyOrNull("status")),
                            Deserialize_IGetInterConnects_GetInterConnects_Items_Ao(
                                obj.GetPropertyOrNull("ao")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("description")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("sourceIpAddress")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("sourceFQDN")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalIpAddress")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalFQDN")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalPOC")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalPhone")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("externalEmail")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("dataDirection")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(
                                obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_IGetInterConnects_GetInterConnects_Items_InterconnectOwner(
                                obj.GetPropertyOrNull("interconnectOwner")),
                            Deserialize_NonNullableInt32(
                                obj.GetPropertyOrNull("parentId")),
                            Deserialize_String(
                                obj.GetPropertyOrNull("parentModule"))));
                    }
                // The segment keeps only this id; readers resolve the item data through the entity
                // store.
                return id;
            }
            // Any item whose id names another entity type ends the update with
            // NotSupportedException.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Required Int: a missing value throws, otherwise the JSON number is read and passed
        /// through the Int parser.
        /// </summary>
        private int Deserialize_NonNullableInt32(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            // GetInt32 throws FormatException when the number does not fit in 32 bits, for example
            // 3000000000, and InvalidOperationException when the value is not a JSON number.
            return _intParser.Parse(obj.Value.GetInt32())!;
        }

        /// <summary>
        /// Optional String: a missing value gives null rather than an exception.
        /// </summary>
        private string? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }
            // GetString throws InvalidOperationException if the JSON value is neither a string nor
            // null.
            return _stringParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Required Boolean: GetBoolean throws InvalidOperationException for anything other than
        /// JSON true or false.
        /// </summary>
        private bool Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            return _booleanParser.Parse(obj.Value.GetBoolean())!;
        }

        /// <summary>
        /// Same reading as Deserialize_String but with no null result; it backs name, organization,
        /// connectionType, authorizationType and status.
        /// </summary>
        private string Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            return _stringParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Optional DateTime: a missing value gives null; otherwise the string text is handed to
        /// the DateTime parser, which does the conversion.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }
            return _dateTimeParser.Parse(obj.Value.GetString())!;
        }

        /// <summary>
        /// Builds the ao user inline as an atlasUserData record, not as a store entity, so it is
        /// copied into each interconnection that carries it.
        /// </summary>
        private atlasUserData? Deserialize_IGetInterConnects_GetInterConnects_Items_Ao(
            global::System.Text.Json.JsonElement? obj)
        {
            if(obj == null)
            {
                return null;
            }
            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch(__typename)
            {
                case "atlasUser":
                // Only firstName, lastName, address, email and phoneNumber are read; the other
                // constructor positions are passed as null.
                return new atlasUserData(__typename, Deserialize_String(
                                            obj.GetPropertyOrNull("firstName")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("lastName")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("address")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("email")
                                        )
                    ,null
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("phoneNumber")
                                        )
                    ,null
                    ,null
                    ,null
                    ,null
                   );
                // A user object whose __typename is anything but atlasUser throws
                // NotSupportedException.
                default: throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Same shape as the ao reader, applied to the interconnectOwner field; the two must be
        /// changed together if the selected user fields change.
        /// </summary>
        private atlasUserData? Deserialize_IGetInterConnects_GetInterConnects_Items_InterconnectOwner(
            global::System.Text.Json.JsonElement? obj)
        {
            if(obj == null)
            {
                return null;
            }
            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch(__typename)
            {
                case "atlasUser":
                // The argument order matches the ao reader, with null in the same five positions.
                return new atlasUserData(__typename, Deserialize_String(
                                            obj.GetPropertyOrNull("firstName")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("lastName")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("address")
                                        )
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("email")
                                        )
                    ,null
                    ,Deserialize_String(
                                            obj.GetPropertyOrNull("phoneNumber")
                                        )
                    ,null
                    ,null
                    ,null
                    ,null
                   );
                default: throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Page info is required: a missing pageInfo throws ArgumentNullException, unlike the
        /// optional user objects.
        /// </summary>
        private global::AtlasQLNS.State.CollectionSegmentInfoData Deserialize_NonNullableIGetInterConnects_GetInterConnects_PageInfo(
            global::System.Text.Json.JsonElement? obj)
        {
            if(obj == null)
            {
                throw new ArgumentNullException();
            }
            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch(__typename)
            {
                case "CollectionSegmentInfo":
                // Both hasNextPage and hasPreviousPage are required booleans; the record stores
                // them after the type name in that order.
                return new global::AtlasQLNS.State.CollectionSegmentInfoData(__typename, Deserialize_NonNullableBoolean(
                                            obj.GetPropertyOrNull("hasNextPage")
                                        )
                    ,Deserialize_NonNullableBoolean(
                                            obj.GetPropertyOrNull("hasPreviousPage")
                                        )
                   );
                // Any page-info type other than CollectionSegmentInfo throws
                // NotSupportedException.
                default: throw new System.NotSupportedException();
            }
        }
    }
}
