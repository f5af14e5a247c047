#nullable enable

using StrawberryShake.Json;

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSSPStandardsAndGuidanceBuilder
        : global::StrawberryShake.OperationResultBuilder<IGetSSPStandardsAndGuidanceResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, global::System.Int32> _intParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.String> _stringParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, global::System.Boolean> _booleanParser;

        public GetSSPStandardsAndGuidanceBuilder(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityIdSerializer idSerializer,
            global::StrawberryShake.IOperationResultDataFactory<IGetSSPStandardsAndGuidanceResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));

            _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));

            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));

            _intParser = serializerResolver.GetLeafValueParser<int, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, global::System.Boolean>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IGetSSPStandardsAndGuidanceResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId> entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.ReferencesCollectionSegmentData? getSSPStandardsAndGuidanceId = null;

            _entityStore.Update(session =>
            {
                getSSPStandardsAndGuidanceId = Deserialize_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance(session, obj.GetPropertyOrNull("GetSSPStandardsAndGuidance"), entityIds);
                snapshot = session.CurrentSnapshot;
            });
            return new global::AtlasQLNS.State.GetSSPStandardsAndGuidanceResultInfo(getSSPStandardsAndGuidanceId, entityIds, snapshot.Version);
        }

        private global::AtlasQLNS.State.ReferencesCollectionSegmentData? Deserialize_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }
            else
            {
                string typeName = obj.Value.GetProperty("__typename").GetString()!;
                if (typeName?.Equals("ReferencesCollectionSegment", global::System.StringComparison.Ordinal) == true)
                {
                    return new global::AtlasQLNS.State.ReferencesCollectionSegmentData(typeName, Update_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds), Deserialize_NonNullableIGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_PageInfo(obj.GetPropertyOrNull("pageInfo")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("totalCount")));
                }
                else
                {
                    throw new global::System.NotSupportedException();
                }
            }
        }

        private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_ItemsEntityArray(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            var list = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();

            foreach (var element1 in obj.Value.EnumerateArray())
            {

                list.Add(Update_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_ItemsEntity(session, element1, entityIds));
            }

            return list;
        }

        private global::StrawberryShake.EntityId? Update_IGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_ItemsEntity(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }
            else
            {
                global::StrawberryShake.EntityId entityId = _idSerializer.Parse(obj.Value);
                entityIds.Add(entityId);
                if (entityId.Name.Equals("References", global::System.StringComparison.Ordinal))
                {
                    if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.ReferencesEntity>(entityId, out var __References_00))
                    {
                        session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_NonNullableString(obj.GetPropertyOrNull("title")), Deserialize_String(obj.GetPropertyOrNull("identificationNumber")), Deserialize_NonNullableString(obj.GetPropertyOrNull("link")), Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")), Deserialize_String(obj.GetPropertyOrNull("version")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
                    }
                    else
                    {
                        session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_NonNullableString(obj.GetPropertyOrNull("title")), Deserialize_String(obj.GetPropertyOrNull("identificationNumber")), Deserialize_NonNullableString(obj.GetPropertyOrNull("link")), Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")), Deserialize_String(obj.GetPropertyOrNull("version")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
                    }
                    return entityId;
                }

                throw new global::System.NotSupportedException();
            }
        }

        private global::System.Int32 Deserialize_NonNullableInt32(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32())!;
        }

        private global::System.String Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString())!;
        }

        private global::System.String? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString())!;
        }

        private global::AtlasQLNS.State.CollectionSegmentInfoData Deserialize_NonNullableIGetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_PageInfo(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                string typeName = obj.Value.GetProperty("__typename").GetString()!;
                if (typeName?.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal) == true)
                {
                    return new global::AtlasQLNS.State.CollectionSegmentInfoData(typeName, Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasNextPage")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasPreviousPage")));
                }
                else
                {
                    throw new global::System.NotSupportedException();
                }
            }
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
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

namespace AtlasQLNS.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetPortsBuilder
        : global::StrawberryShake.OperationResultBuilder<IGetPortsResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, global::System.Int32> _intParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.String> _stringParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, global::System.Boolean> _booleanParser;

        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public GetPortsBuilder(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityIdSerializer idSerializer,
            global::StrawberryShake.IOperationResultDataFactory<IGetPortsResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));

            _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));

            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));

            _intParser = serializerResolver.GetLeafValueParser<int, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, global::System.Boolean>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IGetPortsResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId> entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.PortProtocolsCollectionSegmentData? getPortsId = null;

            _entityStore.Update(session =>
            {
                getPortsId = Deserialize_IGetPorts_GetPorts(session, obj.GetPropertyOrNull("GetPorts"), entityIds);
                snapshot = session.CurrentSnapshot;
            });
            return new global::AtlasQLNS.State.GetPortsResultInfo(getPortsId, entityIds, snapshot.Version);
        }

        private global::AtlasQLNS.State.PortProtocolsCollectionSegmentData? Deserialize_IGetPorts_GetPorts(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }
            else
            {
                string typeName = obj.Value.GetProperty("__typename").GetString()!;
                if (typeName?.Equals("PortProtocolsCollectionSegment", global::System.StringComparison.Ordinal) == true)
                {
                    return new global::AtlasQLNS.State.PortProtocolsCollectionSegmentData(typeName, Update_IGetPorts_GetPorts_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds), Deserialize_NonNullableIGetPorts_GetPorts_PageInfo(obj.GetPropertyOrNull("pageInfo")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("totalCount")));
                }
                else
                {
                    throw new global::System.NotSupportedException();
                }
            }
        }

        private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetPorts_GetPorts_ItemsEntityArray(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            var list = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();

            foreach (var element1 in obj.Value.EnumerateArray())
            {

                list.Add(Update_IGetPorts_GetPorts_ItemsEntity(session, element1, entityIds));
            }

            return list;
        }

        private global::StrawberryShake.EntityId? Update_IGetPorts_GetPorts_ItemsEntity(
            global::StrawberryShake.IEntityStoreUpdateSession session,
            global::System.Text.Json.JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }
            else
            {
                global::StrawberryShake.EntityId entityId = _idSerializer.Parse(obj.Value);
                entityIds.Add(entityId);
                if (entityId.Name.Equals("portsProtocols", global::System.StringComparison.Ordinal))
                {
                    if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.portsProtocolsEntity>(entityId, out var __portsProtocols_00))
                    {
                        session.SetEntity(entityId, new global::AtlasQLNS.State.portsProtocolsEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_String(obj.GetPropertyOrNull("uuid")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("startPort")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("endPort")), Deserialize_String(obj.GetPropertyOrNull("protocol")), Deserialize_String(obj.GetPropertyOrNull("service")), Deserialize_String(obj.GetPropertyOrNull("purpose")), Deserialize_String(obj.GetPropertyOrNull("usedBy")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")), Deserialize_String(obj.GetPropertyOrNull("parentModule"))));
                    }
                    else
                    {
                        session.SetEntity(entityId, new global::AtlasQLNS.State.portsProtocolsEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_String(obj.GetPropertyOrNull("uuid")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("startPort")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("endPort")), Deserialize_String(obj.GetPropertyOrNull("protocol")), Deserialize_String(obj.GetPropertyOrNull("service")), Deserialize_String(obj.GetPropertyOrNull("purpose")), Deserialize_String(obj.GetPropertyOrNull("usedBy")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")), Deserialize_String(obj.GetPropertyOrNull("parentModule"))));
                    }
                    return entityId;
                }

                throw new global::System.NotSupportedException();
            }
        }

        private global::System.Int32 Deserialize_NonNullableInt32(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32())!;
        }

        private global::System.String? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean())!;
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString())!;
        }

        private global::AtlasQLNS.State.CollectionSegmentInfoData Deserialize_NonNullableIGetPorts_GetPorts_PageInfo(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                string typeName = obj.Value.GetProperty("__typename").GetString()!;
                if (typeName?.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal) == true)
                {
                    return new global::AtlasQLNS.State.CollectionSegmentInfoData(typeName, Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasNextPage")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasPreviousPage")));
                }
                else
                {
                    throw new global::System.NotSupportedException();
                }
            }
        }
    }
}
