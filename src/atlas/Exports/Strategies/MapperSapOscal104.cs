/*
 * Builds an OSCAL 1.0.4 assessment-plan object from query results keyed by query name, and reads
 * only the "GetSecurityPlanInfo" entry. The metadata mapper and the uuid mapper each look up that
 * entry on their own and take the first element of its "Items" array, so any further items are
 * ignored. A missing entry or an empty array leaves the uuid null, the title as just " SAP" and
 * both dates at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

using Atlas.Exports.Contracts;

using Newtonsoft.Json.Linq;

using OSCAL_1_0_4_assessment_plan;

namespace Atlas.Exports.Strategies;

public class MapperSapOscal104 : ISapMapper
{

    /// <summary>
    /// Key in the results dictionary under which the security-plan query result is expected.
    /// </summary>
    protected const string QueryGetSecurityPlanInfo = "GetSecurityPlanInfo";

    public oscalapassessmentplanASSEMBLY BuildSapAssembly(Dictionary<string, JObject> results)
    {
        var sap = new oscalapassessmentplanASSEMBLY
        {
            metadata = MapSapMetadata(results),
            uuid = MapSapMiscData(results)
        };

        return sap;
    }

    private oscalmetadatametadataASSEMBLY MapSapMetadata(Dictionary<string, JObject> results)
    {
        // Access the results dictionary to find values relevant to mapping.
        JToken systemInfo = null;
        if (results.TryGetValue(QueryGetSecurityPlanInfo, out JObject planInfo))
        {
            JToken planInfoItems = planInfo["Items"];
            if (planInfoItems is { HasValues: true })
            {
                // Only the first row is read; HasValues has already ruled out an empty container,
                // so First is not null here.
                systemInfo = planInfoItems.First;
            }
        }

        // ParseExact needs the text to be two-digit month, day, four-digit year and 24-hour time,
        // or it throws FormatException. Blank or missing fields become DateTime.MinValue, and
        // publishedSpecified is set true even then.
        var metadata = new oscalmetadatametadataASSEMBLY
        {
            title = new oscalmetadatametadataASSEMBLYTitle { Text = new[] { $"{systemInfo?["SystemName"]} SAP" } },
            
            // Here we parse these dates from the database into the appropriate
            // format for this element.
            publishedSpecified = true,
            published = !string.IsNullOrWhiteSpace((string)systemInfo?["FedrampDateSubmitted"]) ? DateTime.ParseExact((string)systemInfo?["FedrampDateSubmitted"], "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.MinValue,
            lastmodified = !string.IsNullOrWhiteSpace((string)systemInfo?["DateLastUpdated"]) ? DateTime.ParseExact((string)systemInfo?["DateLastUpdated"], "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.MinValue,
            version = "PLACEHOLDER",
            oscalversion = "1.0.4"
        };

        return metadata;
    }

    private string MapSapMiscData(Dictionary<string, JObject> results)
    {
        string uuid = null;
        if (results.TryGetValue(QueryGetSecurityPlanInfo, out JObject info))
        {
            JToken items = info["Items"];
            if (items is { HasValues: true })
            {
                JToken systemInfo = items.First;
                // Yields the token's text, or null when the first row has no "Uuid" field.
                uuid = systemInfo?["Uuid"]?.ToString();
            }
        }

        return uuid;
    }
}
