using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace AtlasQLNS.State
{
    [GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetMasterAssessmentByIdBuilder
        : global::StrawberryShake.OperationResultBuilder<
            global::AtlasQLNS.IGetMasterAssessmentByIdResult>
    {
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
        private readonly ILeafValueParser<int, global::System.Int32> _intParser;
        private readonly ILeafValueParser<string, global::System.String> _stringParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<bool, global::System.Boolean> _booleanParser;
        private readonly ILeafValueParser<decimal, global::System.Decimal> _decimalParser;

        public GetMasterAssessmentByIdBuilder(
            global::StrawberryShake.IEntityStore entityStore,
            global::StrawberryShake.IEntityIdSerializer idSerializer,
            global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetMasterAssessmentByIdResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
#pragma warning disable CA1062
#pragma warning disable CS0618
            _entityStore = entityStore ?? throw new ArgumentNullException(nameof(entityStore));
            _idSerializer = idSerializer ?? throw new ArgumentNullException(nameof(idSerializer));
            ResultDataFactory = resultDataFactory ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _intParser =
                serializerResolver.GetLeafValueParser<int, global::System.Int32>("Int") ??
                throw new ArgumentException(
                    "No serializer for type `Int` found.");
            _stringParser =
                serializerResolver.GetLeafValueParser<string, global::System.String>("String") ??
                throw new ArgumentException(
                    "No serializer for type `String` found.");
            _dateTimeParser =
                serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new ArgumentException(
                    "No serializer for type `DateTime` found.");
            _booleanParser =
                serializerResolver.GetLeafValueParser<bool, global::System.Boolean>("Boolean") ??
                throw new ArgumentException(
                    "No serializer for type `Boolean` found.");
            _decimalParser =
                serializerResolver.GetLeafValueParser<decimal, global::System.Decimal>("Decimal") ??
                throw new ArgumentException(
                    "No serializer for type `Decimal` found.");
#pragma warning restore CS0618
#pragma warning restore CA1062
        }

        protected override IOperationResultDataFactory<global::AtlasQLNS.IGetMasterAssessmentByIdResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            var entityIds = new HashSet<EntityId>();
            IEntityStoreSnapshot snapshot = null!;
            global::AtlasQLNS.State.MasterAssessmentsCollectionSegmentData? getMasterAssessmentByIdId = null;

            _entityStore.Update(session =>
            {
#nullable enable
                getMasterAssessmentByIdId = Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById(
                    session,
                    obj.GetPropertyOrNull("GetMasterAssessmentById"),
                    entityIds);
                snapshot = session.CurrentSnapshot;
#nullable restore
            });

            return new GetMasterAssessmentByIdResultInfo(
                getMasterAssessmentByIdId,
                entityIds,
                snapshot.Version);
        }

#nullable enable
        private global::AtlasQLNS.State.MasterAssessmentsCollectionSegmentData? Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj == null)
            {
                return default;
            }

            global::System.String? __typename;
            var current = obj.Value;
            current = current.GetProperty("__typename");
            __typename = current.GetString()!;

            if (__typename?.Equals("MasterAssessmentsCollectionSegment", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.MasterAssessmentsCollectionSegmentData(
                    __typename, Update_IGetMasterAssessmentById_GetMasterAssessmentById_ItemsEntityArray(
                        session, obj.GetPropertyOrNull("items"), entityIds));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
#nullable restore

#nullable enable
        private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetMasterAssessmentById_GetMasterAssessmentById_ItemsEntityArray(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj == null)
            {
                return null;
            }

            var list0 = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();

            foreach (var element in obj.Value.EnumerateArray())
            {
                list0.Add(Update_IGetMasterAssessmentById_GetMasterAssessmentById_ItemsEntity(
                    session,
                    element,
                    entityIds));
            }
            return list0;
        }
#nullable restore

#nullable enable
        private global::StrawberryShake.EntityId? Update_IGetMasterAssessmentById_GetMasterAssessmentById_ItemsEntity(
            IEntityStoreUpdateSession session,
            JsonElement? obj,
            global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
        {
            if (obj is null)
            {
                return default;
            }

            var _id = _idSerializer.Parse(obj.Value);
            entityIds.Add(_id);

            if (_id.Name.Equals("MasterAssessments", global::System.StringComparison.Ordinal))
            {
                if (session.CurrentSnapshot.TryGetEntity<global::AtlasQLNS.State.MasterAssessmentsEntity>(_id, out _))
                {
                    session.SetEntity(_id, new global::AtlasQLNS.State.MasterAssessmentsEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_String(obj.GetPropertyOrNull("uuid")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor(obj.GetPropertyOrNull("leadAssessor")), Deserialize_NonNullableString(obj.GetPropertyOrNull("leadAssessorId")), Deserialize_NonNullableString(obj.GetPropertyOrNull("title")), Deserialize_String(obj.GetPropertyOrNull("instructions")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("plannedStart")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("plannedFinish")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("dateAdjustedForCorrections")), Deserialize_String(obj.GetPropertyOrNull("status")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("actualFinish")), Deserialize_NonNullableDecimal(obj.GetPropertyOrNull("percentComplete")), Deserialize_NonNullableDecimal(obj.GetPropertyOrNull("complianceScore")), Deserialize_String(obj.GetPropertyOrNull("assessmentPlan")), Deserialize_String(obj.GetPropertyOrNull("methodology")), Deserialize_String(obj.GetPropertyOrNull("rulesOfEngagement")), Deserialize_String(obj.GetPropertyOrNull("disclosures")), Deserialize_String(obj.GetPropertyOrNull("scopeIncludes")), Deserialize_String(obj.GetPropertyOrNull("scopeExcludes")), Deserialize_String(obj.GetPropertyOrNull("limitationsOfLiability")), Deserialize_String(obj.GetPropertyOrNull("documentsReviewed")), Deserialize_String(obj.GetPropertyOrNull("activitiesObserved")), Deserialize_String(obj.GetPropertyOrNull("fixedDuringAssessment")), Deserialize_String(obj.GetPropertyOrNull("summaryOfResults")), Deserialize_String(obj.GetPropertyOrNull("assessmentReport")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")), Deserialize_String(obj.GetPropertyOrNull("parentModule")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy(obj.GetPropertyOrNull("createdBy")), Deserialize_String(obj.GetPropertyOrNull("createdById")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy(obj.GetPropertyOrNull("lastUpdatedBy")), Deserialize_String(obj.GetPropertyOrNull("lastUpdatedById")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")), Deserialize_String(obj.GetPropertyOrNull("fedrampAssessmentType")), Deserialize_String(obj.GetPropertyOrNull("fedrampContainerDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampContainerDiscrepanciesDescription")), Deserialize_String(obj.GetPropertyOrNull("fedrampDatabaseDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampDatabaseDiscrepanciesDescription")), Deserialize_String(obj.GetPropertyOrNull("fedrampScope")), Deserialize_String(obj.GetPropertyOrNull("fedrampSignificantChanges")), Deserialize_String(obj.GetPropertyOrNull("fedrampSubmitter")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("fedrampTestingDays")), Deserialize_String(obj.GetPropertyOrNull("fedrampTestingNotification")), Deserialize_String(obj.GetPropertyOrNull("fedrampTestingSampling")), Deserialize_String(obj.GetPropertyOrNull("fedrampVulnerabilitySampling")), Deserialize_String(obj.GetPropertyOrNull("fedrampWebDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampWebDiscrepanciesDescription"))));
                }
                else
                {
                    session.SetEntity(_id, new global::AtlasQLNS.State.MasterAssessmentsEntity(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")), Deserialize_String(obj.GetPropertyOrNull("uuid")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor(obj.GetPropertyOrNull("leadAssessor")), Deserialize_NonNullableString(obj.GetPropertyOrNull("leadAssessorId")), Deserialize_NonNullableString(obj.GetPropertyOrNull("title")), Deserialize_String(obj.GetPropertyOrNull("instructions")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("plannedStart")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("plannedFinish")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("dateAdjustedForCorrections")), Deserialize_String(obj.GetPropertyOrNull("status")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("actualFinish")), Deserialize_NonNullableDecimal(obj.GetPropertyOrNull("percentComplete")), Deserialize_NonNullableDecimal(obj.GetPropertyOrNull("complianceScore")), Deserialize_String(obj.GetPropertyOrNull("assessmentPlan")), Deserialize_String(obj.GetPropertyOrNull("methodology")), Deserialize_String(obj.GetPropertyOrNull("rulesOfEngagement")), Deserialize_String(obj.GetPropertyOrNull("disclosures")), Deserialize_String(obj.GetPropertyOrNull("scopeIncludes")), Deserialize_String(obj.GetPropertyOrNull("scopeExcludes")), Deserialize_String(obj.GetPropertyOrNull("limitationsOfLiability")), Deserialize_String(obj.GetPropertyOrNull("documentsReviewed")), Deserialize_String(obj.GetPropertyOrNull("activitiesObserved")), Deserialize_String(obj.GetPropertyOrNull("fixedDuringAssessment")), Deserialize_String(obj.GetPropertyOrNull("summaryOfResults")), Deserialize_String(obj.GetPropertyOrNull("assessmentReport")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")), Deserialize_String(obj.GetPropertyOrNull("parentModule")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy(obj.GetPropertyOrNull("createdBy")), Deserialize_String(obj.GetPropertyOrNull("createdById")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateCreated")), Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy(obj.GetPropertyOrNull("lastUpdatedBy")), Deserialize_String(obj.GetPropertyOrNull("lastUpdatedById")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateLastUpdated")), Deserialize_String(obj.GetPropertyOrNull("fedrampAssessmentType")), Deserialize_String(obj.GetPropertyOrNull("fedrampContainerDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampContainerDiscrepanciesDescription")), Deserialize_String(obj.GetPropertyOrNull("fedrampDatabaseDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampDatabaseDiscrepanciesDescription")), Deserialize_String(obj.GetPropertyOrNull("fedrampScope")), Deserialize_String(obj.GetPropertyOrNull("fedrampSignificantChanges")), Deserialize_String(obj.GetPropertyOrNull("fedrampSubmitter")), Deserialize_NonNullableInt32(obj.GetPropertyOrNull("fedrampTestingDays")), Deserialize_String(obj.GetPropertyOrNull("fedrampTestingNotification")), Deserialize_String(obj.GetPropertyOrNull("fedrampTestingSampling")), Deserialize_String(obj.GetPropertyOrNull("fedrampVulnerabilitySampling")), Deserialize_String(obj.GetPropertyOrNull("fedrampWebDiscrepancies")), Deserialize_String(obj.GetPropertyOrNull("fedrampWebDiscrepanciesDescription"))));
                }

                return _id;
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
#nullable restore

#nullable enable
        private global::System.Int32 Deserialize_NonNullableInt32(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            var _intValue = obj.Value.GetInt32();
            return _intParser.Parse(_intValue)!;
        }
#nullable restore

#nullable enable
        private global::System.String? Deserialize_String(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            var _stringValue = obj.Value.GetString();
            return _stringParser.Parse(_stringValue);
        }
#nullable restore

#nullable enable
        private global::AtlasQLNS.State.atlasUserData? Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LeadAssessor(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            global::System.String? __typename;
            var current = obj.Value;
            current = current.GetProperty("__typename");
            __typename = current.GetString()!;

            if (__typename?.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.atlasUserData(__typename, Deserialize_String(obj.GetPropertyOrNull("firstName")), Deserialize_String(obj.GetPropertyOrNull("lastName")), default, default, default, default, default, default, Deserialize_String(obj.GetPropertyOrNull("fullName")), Deserialize_String(obj.GetPropertyOrNull("userName")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
#nullable restore

#nullable enable
        private global::System.String Deserialize_NonNullableString(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            var _stringValue = obj.Value.GetString();
            return _stringParser.Parse(_stringValue)!;
        }
#nullable restore

#nullable enable
        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            var _dateTimeValue = obj.Value.GetString();
            return _dateTimeParser.Parse(_dateTimeValue)!;
        }
#nullable restore

#nullable enable
        private global::System.Boolean Deserialize_NonNullableBoolean(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            var _booleanValue = obj.Value.GetBoolean();
            return _booleanParser.Parse(_booleanValue)!;
        }
#nullable restore

#nullable enable
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            var _dateTimeValue = obj.Value.GetString();
            return _dateTimeParser.Parse(_dateTimeValue);
        }
#nullable restore

#nullable enable
        private global::System.Decimal Deserialize_NonNullableDecimal(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            var _decimalValue = obj.Value.GetDecimal();
            return _decimalParser.Parse(_decimalValue)!;
        }
#nullable restore

#nullable enable
        private global::AtlasQLNS.State.atlasUserData? Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_CreatedBy(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            global::System.String? __typename;
            var current = obj.Value;
            current = current.GetProperty("__typename");
            __typename = current.GetString()!;

            if (__typename?.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.atlasUserData(__typename, Deserialize_String(obj.GetPropertyOrNull("firstName")), Deserialize_String(obj.GetPropertyOrNull("lastName")), default, default, default, default, default, default, Deserialize_String(obj.GetPropertyOrNull("fullName")), Deserialize_String(obj.GetPropertyOrNull("userName")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
#nullable restore

#nullable enable
        private global::AtlasQLNS.State.atlasUserData? Deserialize_IGetMasterAssessmentById_GetMasterAssessmentById_Items_LastUpdatedBy(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            global::System.String? __typename;
            var current = obj.Value;
            current = current.GetProperty("__typename");
            __typename = current.GetString()!;

            if (__typename?.Equals("atlasUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::AtlasQLNS.State.atlasUserData(__typename, Deserialize_String(obj.GetPropertyOrNull("firstName")), Deserialize_String(obj.GetPropertyOrNull("lastName")), default, default, default, default, default, default, Deserialize_String(obj.GetPropertyOrNull("fullName")), Deserialize_String(obj.GetPropertyOrNull("userName")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
#nullable restore
    }
}
