using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace AtlasQLNS.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetAssetsBuilder : OperationResultBuilder<IGetAssetsResult>
    {
        private readonly IEntityStore _entityStore;
        private readonly IEntityIdSerializer _idSerializer;
        private readonly ILeafValueParser<int, int> _intParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        private readonly ILeafValueParser<string, string> _stringParser;

        public GetAssetsBuilder(
            IEntityStore entityStore,
            IEntityIdSerializer idSerializer,
            IOperationResultDataFactory<IGetAssetsResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
            _idSerializer = idSerializer ?? throw new ArgumentNullException(nameof(idSerializer));
            ResultDataFactory = resultDataFactory ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new ArgumentException("No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new ArgumentException("No serializer for type `Boolean` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new ArgumentException("No serializer for type `String` found.");
        }

        protected override IOperationResultDataFactory<IGetAssetsResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            var updatedEntities = new HashSet<EntityId>();
            IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.AssetMappingsCollectionSegmentData? getAssetsId = default!;

            _entityStore.Update(session =>
            {
                getAssetsId = Deserialize_IGetAssets_GetAssets(session, obj.GetPropertyOrNull("GetAssets"), updatedEntities);
                snapshot = session.CurrentSnapshot;
            });

            return new GetAssetsResultInfo(getAssetsId, updatedEntities, snapshot.Version);
        }

        private global::AtlasQLNS.State.AssetMappingsCollectionSegmentData? Deserialize_IGetAssets_GetAssets(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            ISet<EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            string? __typename = obj.Value.GetProperty(
                "__typename"
            ).GetString();

            if (__typename?.Equals("AssetMappingsCollectionSegment", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.AssetMappingsCollectionSegmentData(
                        __typename,
                        Update_IGetAssets_GetAssets_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds),
                        Deserialize_NonNullableIGetAssets_GetAssets_PageInfo(obj.GetPropertyOrNull("pageInfo")),
                        Deserialize_NonNullableInt32(obj.GetPropertyOrNull("totalCount")));
            }

            throw new NotSupportedException();
        }

        private IReadOnlyList<EntityId?>? Update_IGetAssets_GetAssets_ItemsEntityArray(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            ISet<EntityId> entityIds)
        {
            if (obj is null)
            {
                return null;
            }

            var entityIdList = new List<EntityId?>();

            foreach (var elm in obj.Value.EnumerateArray())
            {
                entityIdList.Add(
                        Update_IGetAssets_GetAssets_ItemsEntity(session,
                            elm,
                            entityIds));
            }

            return entityIdList;
        }

        private EntityId? Update_IGetAssets_GetAssets_ItemsEntity(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            ISet<EntityId> entityIds)
        {
            if (obj is null)
            {
                return default;
            }

            var entityId = _idSerializer.Parse(obj.Value);
            entityIds.Add(entityId);

            if (entityId.Name.Equals("AssetMappings", global::System.StringComparison.Ordinal))
            {
                if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.AssetMappingsEntity>(
                    entityId,
                    out var entity))
                {
                    session.SetEntity(
                        entityId,
                        new global::AtlasQLNS.State.AssetMappingsEntity(
                            Update_IGetAssets_GetAssets_Items_AssetEntity(session, obj.GetPropertyOrNull("asset"), entityIds),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")),
                            Deserialize_String(obj.GetPropertyOrNull("uuid"))));
                }
                else
                {
                    session.SetEntity(
                        entityId,
                        new global::AtlasQLNS.State.AssetMappingsEntity(
                            Update_IGetAssets_GetAssets_Items_AssetEntity(session, obj.GetPropertyOrNull("asset"), entityIds),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")),
                            Deserialize_String(obj.GetPropertyOrNull("uuid"))));
                }

                return entityId;
            }

            throw new NotSupportedException();
        }

        private EntityId? Update_IGetAssets_GetAssets_Items_AssetEntity(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            ISet<EntityId> entityIds)
        {
            if (obj is null)
            {
                return default;
            }

            var entityId = _idSerializer.Parse(obj.Value);
            entityIds.Add(entityId);

            if (entityId.Name.Equals("assets", global::System.StringComparison.Ordinal))
            {
                if (session.CurrentSnapshot.TryGetEntity<assetsEntity>(
                    entityId,
                    out var entity))
                {
                    session.SetEntity(
                        entityId,
                        new assetsEntity(
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("name")),
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("assetType")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bVirtual")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bPublicFacing")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bAuthenticatedScan")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bLatestScan")),
                            Deserialize_String(obj.GetPropertyOrNull("baselineConfiguration")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanInfrastructure")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanDatabase")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanWeb")),
                            Deserialize_String(obj.GetPropertyOrNull("netBIOS")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("cpu")),
                            Deserialize_String(obj.GetPropertyOrNull("otherCloudIdentifier")),
                            Deserialize_String(obj.GetPropertyOrNull("assetCategory")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("diskStorage")),
                            Deserialize_String(obj.GetPropertyOrNull("description")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("purchaseDate")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("endOfLifeDate")),
                            Deserialize_String(obj.GetPropertyOrNull("fqdn")),
                            Deserialize_String(obj.GetPropertyOrNull("firmwareVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("ipAddress")),
                            Deserialize_String(obj.GetPropertyOrNull("iPv6Address")),
                            Deserialize_String(obj.GetPropertyOrNull("model")),
                            Deserialize_String(obj.GetPropertyOrNull("macAddress")),
                            Deserialize_String(obj.GetPropertyOrNull("manufacturer")),
                            Deserialize_String(obj.GetPropertyOrNull("operatingSystem")),
                            Deserialize_String(obj.GetPropertyOrNull("osVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("purpose")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("ram")),
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("status")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareVendor")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareName")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("scanningTool")),
                            Deserialize_String(obj.GetPropertyOrNull("serialNumber")),
                            Deserialize_String(obj.GetPropertyOrNull("uri")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")),
                            Deserialize_String(obj.GetPropertyOrNull("uuid"))));
                }
                else
                {
                    session.SetEntity(
                        entityId,
                        new assetsEntity(
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("name")),
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("assetType")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bVirtual")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bPublicFacing")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bAuthenticatedScan")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bLatestScan")),
                            Deserialize_String(obj.GetPropertyOrNull("baselineConfiguration")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanInfrastructure")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanDatabase")),
                            Deserialize_Boolean(obj.GetPropertyOrNull("bScanWeb")),
                            Deserialize_String(obj.GetPropertyOrNull("netBIOS")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("cpu")),
                            Deserialize_String(obj.GetPropertyOrNull("otherCloudIdentifier")),
                            Deserialize_String(obj.GetPropertyOrNull("assetCategory")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("diskStorage")),
                            Deserialize_String(obj.GetPropertyOrNull("description")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("purchaseDate")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("endOfLifeDate")),
                            Deserialize_String(obj.GetPropertyOrNull("fqdn")),
                            Deserialize_String(obj.GetPropertyOrNull("firmwareVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("ipAddress")),
                            Deserialize_String(obj.GetPropertyOrNull("iPv6Address")),
                            Deserialize_String(obj.GetPropertyOrNull("model")),
                            Deserialize_String(obj.GetPropertyOrNull("macAddress")),
                            Deserialize_String(obj.GetPropertyOrNull("manufacturer")),
                            Deserialize_String(obj.GetPropertyOrNull("operatingSystem")),
                            Deserialize_String(obj.GetPropertyOrNull("osVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("purpose")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("ram")),
                            Deserialize_NonNullableString(obj.GetPropertyOrNull("status")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareVendor")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareName")),
                            Deserialize_String(obj.GetPropertyOrNull("softwareVersion")),
                            Deserialize_String(obj.GetPropertyOrNull("scanningTool")),
                            Deserialize_String(obj.GetPropertyOrNull("serialNumber")),
                            Deserialize_String(obj.GetPropertyOrNull("uri")),
                            Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")),
                            Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")),
                            Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPublic")),
                            Deserialize_String(obj.GetPropertyOrNull("uuid"))));
                }

                return entityId;
            }

            throw new NotSupportedException();
        }

        private string Deserialize_NonNullableString(
            JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        private bool? Deserialize_Boolean(
            JsonElement? obj)
        {
            if (obj is null)
            {
                return default!;
            }

            return _booleanParser.Parse(obj.Value.GetBoolean()!);
        }

        private string? Deserialize_String(
            JsonElement? obj)
        {
            if (obj is null)
            {
                return default!;
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        private int Deserialize_NonNullableInt32(
            JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32()!);
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            JsonElement? obj)
        {
            if (obj is null)
            {
                return default!;
            }

            return _dateTimeParser.Parse(obj.Value.GetString()!);
        }

        private bool Deserialize_NonNullableBoolean(
            JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean()!);
        }

        private global::AtlasQLNS.State.CollectionSegmentInfoData Deserialize_NonNullableIGetAssets_GetAssets_PageInfo(
            JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            string? __typename = obj.Value.GetProperty(
                "__typename"
            ).GetString();

            if (__typename?.Equals("CollectionSegmentInfo", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.CollectionSegmentInfoData(
                        __typename,
                        Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasNextPage")),
                        Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasPreviousPage")));
            }

            throw new NotSupportedException();
        }
    }
}
