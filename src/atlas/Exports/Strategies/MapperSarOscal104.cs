/*
 * Builds an OSCAL 1.0.4 assessment-results object from query results keyed by query name.
 * BuildSarAssembly sets up fixed role and property configurations in memory and passes them, with
 * the results, to the metadata mapper. It takes the uuid from a separate lookup. Both lookups read
 * the first element of the "Items" array under "GetSecurityPlanInfo", so an absent entry or an
 * empty array gives a null uuid, a title of " SAR" and DateTime.MinValue dates. Roles keep only
 * their id and title in the output, and properties pass through a name filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Atlas.Exports.Contracts;

using Newtonsoft.Json.Linq;

using OSCAL_1_0_4_assessment_results;

namespace Atlas.Exports.Strategies;

public class MapperSarOscal104 : ISarMapper
{
    protected const string QueryGetSecurityPlanInfo = "GetSecurityPlanInfo";

    public oscalarassessmentresultsASSEMBLY BuildSarAssembly(Dictionary<string, JObject> results)
    {
        // OSCAL properties
        var roleConfigurations = new List<RoleConfiguration>
        {
            new ()
            {
                Id = "fedramp-pmo",
                Title = "FedRAMP Program Management Office",
                Description = "The organization that prepared this SSP. If developed in-house, this is the CSP itself."
            },
            new ()
            {
                Id = "prepared-by",
                Title = "Prepared By",
                Description = "The organization that prepared this SAR."
            }
        };
        // Only entries named "marking" reach the metadata because MapSarMetadata filters by that
        // name; Namespace is left unset, so the resulting property's ns is null.
        var propertiesConfig = new List<PropertyConfiguration>
                               {
                                   new() { Name = "marking", Value = "Controlled Unclassified Information" },
                               };

        var sar = new oscalarassessmentresultsASSEMBLY
        {
            metadata = MapSarMetadata(results, propertiesConfig, roleConfigurations),
            uuid = MapSarMiscData(results)
        };

        return sar;
    }

    private oscalmetadatametadataASSEMBLY MapSarMetadata(Dictionary<string, JObject> results, List<PropertyConfiguration> propertiesConfig, List<RoleConfiguration> rolesConfig)
    {
        // Access the results dictionary to find values relevant to mapping.
        JToken systemInfo = null;
        if (results.TryGetValue(QueryGetSecurityPlanInfo, out JObject planInfo))
        {
            JToken planInfoItems = planInfo["Items"];
            if (planInfoItems is { HasValues: true })
            {
                systemInfo = planInfoItems.First;
            }
        }

        // Dates must match "MM/dd/yyyy HH:mm:ss" exactly or ParseExact throws FormatException, and
        // blank values fall back to DateTime.MinValue. Location, party, responsible parties and
        // remarks are set to null explicitly.
        var metadata = new oscalmetadatametadataASSEMBLY
        {
            title = new oscalmetadatametadataASSEMBLYTitle { Text = new[] { $"{systemInfo?["SystemName"]} SAR" } },
            
            // Here we parse these dates from the database into the appropriate
            // format for this element.
            publishedSpecified = true,
            published = !string.IsNullOrWhiteSpace((string)systemInfo?["FedrampDateSubmitted"]) ? DateTime.ParseExact((string)systemInfo?["FedrampDateSubmitted"], "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.MinValue,
            lastmodified = !string.IsNullOrWhiteSpace((string)systemInfo?["DateLastUpdated"]) ? DateTime.ParseExact((string)systemInfo?["DateLastUpdated"], "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.MinValue,
            version = "PLACEHOLDER",
            oscalversion = "1.0.4",
            
            prop = MapProperties(propertiesConfig, "marking"),
            role = MapRoles(rolesConfig),
            
            location = null,
            party = null,
            responsibleparty = null,
            remarks = null
        };

        return metadata;
    }

    private string MapSarMiscData(Dictionary<string, JObject> results)
    {
        string uuid = null;
        if (results.TryGetValue(QueryGetSecurityPlanInfo, out JObject info))
        {
            JToken items = info["Items"];
            if (items is { HasValues: true })
            {
                JToken systemInfo = items.First;
                uuid = systemInfo?["Uuid"]?.ToString();
            }
        }

        return uuid;
    }

    /// <summary>
    /// Uses a case-sensitive exact name match. Every matching entry, duplicates included, becomes
    /// its own property, and no match gives an empty array rather than null. With the single
    /// "marking" entry configured, the array has length 1.
    /// </summary>
    private oscalmetadatapropertyASSEMBLY[] MapProperties(List<PropertyConfiguration> propertiesConfig, string targetName)
    {
        return propertiesConfig.Where(p => p.Name == targetName).Select(p => CreateProp(p.Name, p.Value, p.Namespace)).ToArray();
    }

    private static oscalmetadatapropertyASSEMBLY CreateProp(string name, string value, string? ns = null)
    {
        return new oscalmetadatapropertyASSEMBLY
        {
            name = name,
            value = value,
            ns = ns
        };
    }

    /// <summary>
    /// Each configuration gives one role with a one-element title text array; shortname,
    /// properties, links and remarks stay unset. An empty list yields an empty array.
    /// </summary>
    public oscalmetadataroleASSEMBLY[] MapRoles(List<RoleConfiguration> roleConfigurations)
    {
        return roleConfigurations.Select(rc => new oscalmetadataroleASSEMBLY
        {
            id = rc.Id,
            title = new oscalmetadataroleASSEMBLYTitle
            {
                Text = new[] { rc.Title }
            }
        }).ToArray();
    }
    
    /// <summary>
    /// Null property or link lists stay null in the role instead of becoming empty arrays.
    /// </summary>
    public oscalmetadataroleASSEMBLY CreateRole(string id, string title, string shortname, string description, List<oscalmetadatapropertyASSEMBLY>? properties = null, List<oscalmetadatalinkASSEMBLY>? links = null, oscalmetadataroleASSEMBLYRemarks remarks = null)
    {
        return new oscalmetadataroleASSEMBLY
        {
            id = id,
            title = new oscalmetadataroleASSEMBLYTitle
            {
                Text = new[] { title },
            },
            shortname = shortname,
            prop = properties?.ToArray(),
            link = links?.ToArray(),
            remarks = remarks
        };
    }
    
    /// <summary>
    /// An entry whose Name is null never matches a non-null target name in MapProperties.
    /// </summary>
    public class PropertyConfiguration
    {
        public string? Namespace { get; set; }
        public string? Name { get; set; }
        public string? Value { get; set; }
    }

    public class RoleConfiguration
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
