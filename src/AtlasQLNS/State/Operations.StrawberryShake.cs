/*
 * Turns the JSON data of three GraphQL operations into entities in a StrawberryShake entity store,
 * plus a small result info for each operation. Each builder's BuildData opens one store update
 * session and reads its root field as a typed collection segment. It then walks the segment's
 * items array, parses each item's entity id and writes the item's fields as an entity under that
 * id. Each id goes both into an ordered items list and into a set of touched ids. BuildData
 * returns the segment data, that set and the store snapshot version seen at the end of the
 * session. The two reference builders read the same field into the same entity shape and differ
 * only in the result type they serve.
 */
namespace AtlasQLNS.State;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using AtlasQLNS.State;

// Builds the risks-with-mitigation result from the "risks" field, a RisksCollectionSegment whose
// items become risksEntity values with twelve fields. Of these, parentId and id must be present
// integers, and riskStatement, status and probability must be present strings.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
#pragma warning disable 1591
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming

public class GetRisksWithMitigationBuilder : global::StrawberryShake.OperationResultBuilder<global::AtlasQLNS.IGetRisksWithMitigationResult>
{
    /// <summary>
    /// Receives every parsed item; BuildData reaches it only through Update, so all writes for one
    /// response happen inside a single session.
    /// </summary>
    private readonly global::StrawberryShake.IEntityStore _entityStore;
    /// <summary>
    /// Parses each item object into the EntityId that serves both as the store key and as the
    /// reference kept in the items list.
    /// </summary>
    private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
    /// <summary>
    /// The three leaf parsers are resolved once at construction and reused for every field of every
    /// item.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _Int_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _String_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _DateTime_Parser;

    public GetRisksWithMitigationBuilder(global::StrawberryShake.IEntityStore entityStore,global::StrawberryShake.IEntityIdSerializer idSerializer,global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksWithMitigationResult> resultDataFactory,global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));
        ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
        // Looked up by GraphQL scalar name. A resolver without "Int", "String" or "DateTime" makes
        // construction throw ArgumentException, so a misconfigured resolver fails before any
        // response is read.
        _Int_Parser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        _String_Parser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
        _DateTime_Parser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
    }

    /// <summary>
    /// Assigned only in the constructor, after a null check, so it is never null once the builder
    /// exists.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksWithMitigationResult> ResultDataFactory { get; }

    /// <summary>
    /// Writes every item of the response into the store, then describes the result by its segment
    /// data, the ids it touched and the store version after the writes.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
    {
        // Collects every id parsed from this response. Being a set, it holds an item once even
        // when the array lists it twice, while the items list keeps both positions.
        var entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
        // Both locals are assigned only inside the update callback, because the session and its
        // snapshot exist only there.
        global::StrawberryShake.IEntityStoreSnapshot? snapshot=null;
        global::AtlasQLNS.State.RisksCollectionSegmentData? risksId = null;

        _entityStore.Update(session =>
        {
            // A null from GetPropertyOrNull for "risks" gives a null segment rather than an error,
            // and no entities are written.
            risksId = Deserialize_IGetRisksWithMitigation_Risks(session, obj.GetPropertyOrNull("risks"), entityIds);
            snapshot = session.CurrentSnapshot;
        });
        // The null-forgiving read of snapshot relies on Update having run the callback before it
        // returns. The version ties the returned ids to the store state that holds these writes.
        return new global::AtlasQLNS.State.GetRisksWithMitigationResultInfo(
            risksId,
            entityIds,
            snapshot!.Version);
    }

    /// <summary>
    /// Maps the root object to segment data after checking its concrete GraphQL type. An absent
    /// field maps to null, and an unknown type maps to NotSupportedException.
    /// </summary>
    private global::AtlasQLNS.State.RisksCollectionSegmentData? Deserialize_IGetRisksWithMitigation_Risks(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        string __typename;
        // JsonElement.GetProperty throws KeyNotFoundException when __typename is missing, so every
        // non-null risks object must carry it.
        __typename = obj.Value.GetProperty("__typename").GetString()!;
        // Ordinal and case-sensitive: "RisksCollectionSegment" matches, but
        // "risksCollectionSegment" falls through to the exception below.
        if (__typename?.Equals("RisksCollectionSegment", global::System.StringComparison.Ordinal) == true)
        {
            return new global::AtlasQLNS.State.RisksCollectionSegmentData(__typename,Update_IGetRisksWithMitigation_Risks_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds));
        }
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Keeps array order, so index n of the returned list is the id of the nth item. An empty array
    /// gives an empty list, not null. EnumerateArray throws InvalidOperationException if "items" is
    /// not a JSON array.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetRisksWithMitigation_Risks_ItemsEntityArray(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        var result1780 = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();
        foreach(global::System.Text.Json.JsonElement elm in obj.Value.EnumerateArray())
        {
            result1780.Add(Update_IGetRisksWithMitigation_Risks_ItemsEntity(session, elm, entityIds));
        }

        return result1780;
    }

    /// <summary>
    /// Parses the item's id, records it, then stores an entity built from the item's fields. The
    /// null check only matters for direct callers, since the array loop always passes a value.
    /// </summary>
    private global::StrawberryShake.EntityId? Update_IGetRisksWithMitigation_Risks_ItemsEntity(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        var entityId = _idSerializer.Parse(obj.Value);
        // Recorded before the name check, so the set already holds the id when an unsupported name
        // throws below.
        entityIds.Add(entityId);
        // Only ids named exactly "risks", in lower case, are accepted; any other name ends the
        // whole build with NotSupportedException.
        if (entityId.Name.Equals("risks", global::System.StringComparison.Ordinal))
        {
            // Whether or not the snapshot already holds this id, the stored value is built only
            // from this JSON object. An optional field missing here becomes null rather than
            // keeping an earlier value.
            if(session.CurrentSnapshot.TryGetEntity(entityId, out global::AtlasQLNS.State.risksEntity? entity))
            {
                // Arguments are evaluated left to right, so the first missing required field
                // throws before SetEntity runs. For example, an item with parentModule but no
                // parentId throws ArgumentNullException from Deserialize_NonNullableInt32, and
                // nothing is stored for that item.
                session.SetEntity(entityId, new global::AtlasQLNS.State.risksEntity(
                    Deserialize_String(obj.GetPropertyOrNull("parentModule")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_String(obj.GetPropertyOrNull("title")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("riskStatement")),
                    Deserialize_String(obj.GetPropertyOrNull("riskSource")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("status")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateClosed")),
                    Deserialize_String(obj.GetPropertyOrNull("mitigation")),
                    Deserialize_String(obj.GetPropertyOrNull("operationalRequirements")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("probability")),
                    Deserialize_String(obj.GetPropertyOrNull("residualRisk"))));
            }
            else
            {
                session.SetEntity(entityId, new global::AtlasQLNS.State.risksEntity(
                    Deserialize_String(obj.GetPropertyOrNull("parentModule")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("parentId")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_String(obj.GetPropertyOrNull("title")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("riskStatement")),
                    Deserialize_String(obj.GetPropertyOrNull("riskSource")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("status")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateClosed")),
                    Deserialize_String(obj.GetPropertyOrNull("mitigation")),
                    Deserialize_String(obj.GetPropertyOrNull("operationalRequirements")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("probability")),
                    Deserialize_String(obj.GetPropertyOrNull("residualRisk"))));
            }
            // This id, not the entity, is what the items list holds for this position.
            return entityId;
        }
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Absent field gives null. A JSON value of another kind, such as the number 5 for title, makes
    /// GetString throw InvalidOperationException.
    /// </summary>
    private string? Deserialize_String(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// Absent field throws an ArgumentNullException with no parameter name. GetInt32 throws
    /// InvalidOperationException for a non-number and FormatException outside the Int32 range: an
    /// id of 2147483647 passes, while 2147483648 fails.
    /// </summary>
    private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.Int32 int32_value = obj.Value.GetInt32()!;
        return _Int_Parser.Parse(int32_value);
    }

    /// <summary>
    /// Same reading as Deserialize_String, except that absence is an error instead of null.
    /// </summary>
    private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// The date arrives as a JSON string and its accepted formats are whatever _DateTime_Parser
    /// accepts. Absence gives null, so dateClosed is optional.
    /// </summary>
    private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? dateTime_value = obj.Value.GetString()!;
        return _DateTime_Parser.Parse(dateTime_value);
    }
}
// Builds the laws-and-regulations result from the "references" field, a
// ReferencesCollectionSegment whose items become ReferencesEntity values with seven fields. Of
// these, id, title, link and referenceType are required.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
#pragma warning disable 1591
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming

public class GetLawsAndRegulationsBuilder : global::StrawberryShake.OperationResultBuilder<global::AtlasQLNS.IGetLawsAndRegulationsResult>
{
    /// <summary>
    /// Target of all entity writes for a response, used only inside one Update session per
    /// BuildData call.
    /// </summary>
    private readonly global::StrawberryShake.IEntityStore _entityStore;
    /// <summary>
    /// Turns each item object into the id used as the store key and as the entry in the items list.
    /// </summary>
    private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _Int_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _String_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _DateTime_Parser;

    public GetLawsAndRegulationsBuilder(global::StrawberryShake.IEntityStore entityStore,global::StrawberryShake.IEntityIdSerializer idSerializer,global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetLawsAndRegulationsResult> resultDataFactory,global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));
        ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
        // Missing scalar parsers surface here as ArgumentException, before any response is
        // handled.
        _Int_Parser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        _String_Parser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
        _DateTime_Parser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
    }

    /// <summary>
    /// Set once by the constructor and never null afterwards.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetLawsAndRegulationsResult> ResultDataFactory { get; }

    /// <summary>
    /// Same flow as the other builders: one update session, segment read from "references", then
    /// the result info with the touched ids and the snapshot version.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
    {
        // Deduplicates ids across the response; repeated items still occupy separate positions in
        // the items list.
        var entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
        global::StrawberryShake.IEntityStoreSnapshot? snapshot=null;
        global::AtlasQLNS.State.ReferencesCollectionSegmentData? referencesId = null;

        _entityStore.Update(session =>
        {
            // A null from GetPropertyOrNull for "references" yields a null segment and no store
            // writes.
            referencesId = Deserialize_IGetLawsAndRegulations_References(session, obj.GetPropertyOrNull("references"), entityIds);
            snapshot = session.CurrentSnapshot;
        });
        // The null-forgiving snapshot read depends on the callback having run during Update.
        return new global::AtlasQLNS.State.GetLawsAndRegulationsResultInfo(
            referencesId,
            entityIds,
            snapshot!.Version);
    }

    /// <summary>
    /// Accepts only the exact type name "ReferencesCollectionSegment"; anything else throws
    /// NotSupportedException.
    /// </summary>
    private global::AtlasQLNS.State.ReferencesCollectionSegmentData? Deserialize_IGetLawsAndRegulations_References(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        string __typename;
        // Throws KeyNotFoundException if a non-null references object lacks __typename.
        __typename = obj.Value.GetProperty("__typename").GetString()!;
        if (__typename?.Equals("ReferencesCollectionSegment", global::System.StringComparison.Ordinal) == true)
        {
            // Only items are read from the segment, so the two trailing constructor arguments are
            // always null from this builder.
            return new global::AtlasQLNS.State.ReferencesCollectionSegmentData(__typename,Update_IGetLawsAndRegulations_References_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds),null,null);
        }
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Preserves array order and length; an empty items array yields an empty list, while an absent
    /// one yields null.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetLawsAndRegulations_References_ItemsEntityArray(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        var result3e4f = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();
        foreach(global::System.Text.Json.JsonElement elm in obj.Value.EnumerateArray())
        {
            result3e4f.Add(Update_IGetLawsAndRegulations_References_ItemsEntity(session, elm, entityIds));
        }

        return result3e4f;
    }

    /// <summary>
    /// Each item must parse to an id named "References", capitalized, unlike the lower-case "risks"
    /// name above.
    /// </summary>
    private global::StrawberryShake.EntityId? Update_IGetLawsAndRegulations_References_ItemsEntity(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        var entityId = _idSerializer.Parse(obj.Value);
        // Recorded before the name check, so an unsupported name still leaves its id in the set
        // when the exception is thrown.
        entityIds.Add(entityId);
        if (entityId.Name.Equals("References", global::System.StringComparison.Ordinal))
        {
            // Both branches store a fresh entity built only from this item, so optional fields
            // absent here become null.
            if(session.CurrentSnapshot.TryGetEntity(entityId, out global::AtlasQLNS.State.ReferencesEntity? entity))
            {
                // Fields are read in argument order. An item with an id but no title throws
                // ArgumentNullException before SetEntity, and that item is not stored.
                session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("title")),
                    Deserialize_String(obj.GetPropertyOrNull("identificationNumber")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("link")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")),
                    Deserialize_String(obj.GetPropertyOrNull("version")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
            }
            else
            {
                session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("title")),
                    Deserialize_String(obj.GetPropertyOrNull("identificationNumber")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("link")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")),
                    Deserialize_String(obj.GetPropertyOrNull("version")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
            }
            // The list entry for this item is this id.
            return entityId;
        }
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required integer: absence throws ArgumentNullException; a non-number throws
    /// InvalidOperationException; a value outside the Int32 range, such as 2147483648, throws
    /// FormatException.
    /// </summary>
    private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.Int32 int32_value = obj.Value.GetInt32()!;
        return _Int_Parser.Parse(int32_value);
    }

    /// <summary>
    /// Required string: absence throws, and a non-string non-null JSON value makes GetString throw
    /// InvalidOperationException.
    /// </summary>
    private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// Optional string: absence gives null, so identificationNumber and version may be omitted.
    /// </summary>
    private string? Deserialize_String(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// Optional date string, parsed by _DateTime_Parser; absence leaves datePublished null.
    /// </summary>
    private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? dateTime_value = obj.Value.GetString()!;
        return _DateTime_Parser.Parse(dateTime_value);
    }
}
// Builds the standards-and-guidance result. It reads the same "references" field into the same
// ReferencesEntity shape under the same entity name as the laws builder, and differs only in the
// result type and result info it produces.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
#pragma warning disable 1591
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming

public class GetStandardsAndGuidanceBuilder : global::StrawberryShake.OperationResultBuilder<global::AtlasQLNS.IGetStandardsAndGuidanceResult>
{
    /// <summary>
    /// Written to only inside the single update session that BuildData opens.
    /// </summary>
    private readonly global::StrawberryShake.IEntityStore _entityStore;
    /// <summary>
    /// Supplies the EntityId for every item; its name decides whether the item is accepted.
    /// </summary>
    private readonly global::StrawberryShake.IEntityIdSerializer _idSerializer;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _Int_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _String_Parser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _DateTime_Parser;

    public GetStandardsAndGuidanceBuilder(global::StrawberryShake.IEntityStore entityStore,global::StrawberryShake.IEntityIdSerializer idSerializer,global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStandardsAndGuidanceResult> resultDataFactory,global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        _idSerializer = idSerializer ?? throw new global::System.ArgumentNullException(nameof(idSerializer));
        ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
        // Resolution failure for any of the three scalars makes construction throw
        // ArgumentException.
        _Int_Parser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        _String_Parser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
        _DateTime_Parser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
    }

    /// <summary>
    /// Assigned once in the constructor after a null check.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStandardsAndGuidanceResult> ResultDataFactory { get; }

    /// <summary>
    /// Reads the response in one store session and returns the segment, the touched ids and the
    /// snapshot version.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
    {
        // Holds each id once, even if the response repeats an item.
        var entityIds = new global::System.Collections.Generic.HashSet<global::StrawberryShake.EntityId>();
        global::StrawberryShake.IEntityStoreSnapshot? snapshot=null;
        global::AtlasQLNS.State.ReferencesCollectionSegmentData? referencesId = null;

        _entityStore.Update(session =>
        {
            // Absent "references" gives a null segment without touching the store.
            referencesId = Deserialize_IGetStandardsAndGuidance_References(session, obj.GetPropertyOrNull("references"), entityIds);
            snapshot = session.CurrentSnapshot;
        });
        // Relies on snapshot having been set inside the callback by the time Update returns.
        return new global::AtlasQLNS.State.GetStandardsAndGuidanceResultInfo(
            referencesId,
            entityIds,
            snapshot!.Version);
    }

    /// <summary>
    /// The segment type must equal "ReferencesCollectionSegment" by ordinal comparison, or the
    /// build ends with NotSupportedException.
    /// </summary>
    private global::AtlasQLNS.State.ReferencesCollectionSegmentData? Deserialize_IGetStandardsAndGuidance_References(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        string __typename;
        // GetProperty throws KeyNotFoundException when __typename is missing from a non-null
        // segment.
        __typename = obj.Value.GetProperty("__typename").GetString()!;
        if (__typename?.Equals("ReferencesCollectionSegment", global::System.StringComparison.Ordinal) == true)
        {
            // Only items are taken from the segment; the two trailing arguments stay null.
            return new global::AtlasQLNS.State.ReferencesCollectionSegmentData(__typename,Update_IGetStandardsAndGuidance_References_ItemsEntityArray(session, obj.GetPropertyOrNull("items"), entityIds),null,null);
        }
        throw new global::System.NotSupportedException();
    }

    private global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Update_IGetStandardsAndGuidance_References_ItemsEntityArray(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        // Entries match the items array position by position; an empty array yields an empty list.
        var resultd73a = new global::System.Collections.Generic.List<global::StrawberryShake.EntityId?>();
        foreach(global::System.Text.Json.JsonElement elm in obj.Value.EnumerateArray())
        {
            resultd73a.Add(Update_IGetStandardsAndGuidance_References_ItemsEntity(session, elm, entityIds));
        }

        return resultd73a;
    }

    private global::StrawberryShake.EntityId? Update_IGetStandardsAndGuidance_References_ItemsEntity(global::StrawberryShake.IEntityStoreUpdateSession session, global::System.Text.Json.JsonElement? obj, global::System.Collections.Generic.ISet<global::StrawberryShake.EntityId> entityIds)
    {
        if(obj == null)
        {
            return null;
        }
        // The id is parsed from the whole item object before any field is read.
        var entityId = _idSerializer.Parse(obj.Value);
        // Recorded ahead of the name check, so a rejected id is already in the set when the
        // exception is thrown.
        entityIds.Add(entityId);
        // Only ids named exactly "References" are stored; any other name throws.
        if (entityId.Name.Equals("References", global::System.StringComparison.Ordinal))
        {
            // The stored entity is rebuilt from this item alone whether or not one already exists
            // under the id.
            if(session.CurrentSnapshot.TryGetEntity(entityId, out global::AtlasQLNS.State.ReferencesEntity? entity))
            {
                // The first missing required field in argument order throws before SetEntity. For
                // example, an item lacking link throws after id, title and identificationNumber
                // have been read, and nothing is stored.
                session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("title")),
                    Deserialize_String(obj.GetPropertyOrNull("identificationNumber")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("link")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")),
                    Deserialize_String(obj.GetPropertyOrNull("version")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
            }
            else
            {
                session.SetEntity(entityId, new global::AtlasQLNS.State.ReferencesEntity(
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("title")),
                    Deserialize_String(obj.GetPropertyOrNull("identificationNumber")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("link")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("referenceType")),
                    Deserialize_String(obj.GetPropertyOrNull("version")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("datePublished"))));
            }
            return entityId;
        }
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Absence throws ArgumentNullException; values outside Int32, such as 2147483648, make
    /// GetInt32 throw FormatException.
    /// </summary>
    private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.Int32 int32_value = obj.Value.GetInt32()!;
        return _Int_Parser.Parse(int32_value);
    }

    /// <summary>
    /// Absence throws instead of returning null; otherwise it reads exactly like
    /// Deserialize_String.
    /// </summary>
    private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            throw new global::System.ArgumentNullException();
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// Absence gives null; a JSON value of another kind makes GetString throw
    /// InvalidOperationException.
    /// </summary>
    private string? Deserialize_String(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? string_value = obj.Value.GetString()!;
        return _String_Parser.Parse(string_value);
    }

    /// <summary>
    /// Reads the date as a string and leaves format checking to _DateTime_Parser; absence gives
    /// null.
    /// </summary>
    private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
    {
        if(obj == null)
        {
            return null;
        }
        global::System.String? dateTime_value = obj.Value.GetString()!;
        return _DateTime_Parser.Parse(dateTime_value);
    }
}
