/*
 * Maps one NormalizedAssetViewModel to flat string properties for an asset and turns them into a
 * JSON object with kebab-case keys. The constructor copies most fields, maps three text flags and
 * one boolean to "yes" or "no", and fixes or nulls a few others. ToJObject then reads the current
 * values back through Json.NET and renames each key, while toJSON keeps the PascalCase names.
 * Changes made through the setters after construction show up in both outputs.
 */
using System.Collections;
using System.Text.RegularExpressions;
using atlas.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Atlas.Exports.Models.OSCAL;

internal class AssetProperties
{
    public AssetProperties(NormalizedAssetViewModel assetEntity)
    {
        // Only a stored true counts as yes; false and null count as no.
        if (string.Equals(assetEntity.bAuthenticatedScan, "true", StringComparison.OrdinalIgnoreCase))
            AllowsAuthenticatedScan = "yes";
        else
            AllowsAuthenticatedScan = "no";

        AssetId = assetEntity.UUID;
        AssetTag = assetEntity.AssetTagNumber;
        AssetType = "appliance";
        // Baseline name, marking, network id and physical location have no source field here and
        // stay null unless a caller sets them.
        BaselineConfigurationName = null;
        Fqdn = assetEntity.FQDN;
        Function = assetEntity.SoftwareFunction;
        HardwareModel = assetEntity.Model;
        Ipv4Address = assetEntity.IPAddress;
        Ipv6Address = assetEntity.IPv6Address;
        if (string.Equals(assetEntity.bLatestScan, "true", StringComparison.OrdinalIgnoreCase)) IsScanned = "yes";
        else IsScanned = "no";
        Label = assetEntity.Description;
        MacAddress = assetEntity.MACAddress;
        Marking = null;
        NetbiosName = assetEntity.NetBIOS;
        NetworkId = null;
        OsName = assetEntity.OperatingSystem;
        OsVersion = assetEntity.OSVersion;
        PhysicalLocation = null;
        if (assetEntity.IsPublic)
            Public = "yes";
        else
            Public = "no";
        SerialNumber = assetEntity.SerialNumber;
        SoftwareName = assetEntity.SoftwareName;
        SoftwarePatchLevel = assetEntity.PatchLevel;
        SoftwareVersion = assetEntity.SoftwareVersion;
        Uri = assetEntity.URI;
        if (string.Equals(assetEntity.bVirtual, "true", StringComparison.OrdinalIgnoreCase))
            Virtual = "yes";
        else
            Virtual = "no";
        VlanId = assetEntity.VLANId;
    }

    public string AllowsAuthenticatedScan { get; set; }
    public string AssetId { get; set; }

    public string AssetTag { get; set; }

    public string AssetType { get; set; }

    public string BaselineConfigurationName { get; set; }

    public string Fqdn { get; set; }

    public string Function { get; set; }

    public string HardwareModel { get; set; }

    public string Ipv4Address { get; set; }

    public string Ipv6Address { get; set; }

    public string IsScanned { get; set; }

    public string Label { get; set; }

    public string MacAddress { get; set; }

    public string Marking { get; set; }

    public string NetbiosName { get; set; }

    public string NetworkId { get; set; }

    public string OsName { get; set; }

    public string OsVersion { get; set; }

    public string PhysicalLocation { get; set; }

    public string Public { get; set; }

    public string SerialNumber { get; set; }

    public string SoftwareName { get; set; }

    public string SoftwarePatchLevel { get; set; }

    public string SoftwareVersion { get; set; }
    /// <summary>
    /// The constructor never sets SortId, so it stays 0 and still appears in ToJObject output as
    /// "sort-id".
    /// </summary>
    public int SortId { get; set; }

    public string Uri { get; set; }

    public string Virtual { get; set; }

    public string VlanId { get; set; }

    /// <summary>
    /// Returns the JSON string with the declared PascalCase names; the string is handed back
    /// through the IEnumerable return type.
    /// </summary>
    public IEnumerable toJSON() => JsonConvert.SerializeObject(this);

    public JObject ToJObject()
    {
        // Default Json.NET settings keep null-valued properties, so the null fields appear as null
        // tokens rather than being dropped.
        var tempJ = JObject.FromObject(this);
        var props = new JObject();
        foreach (var p in tempJ.Properties())
        {
            // replace PascalCase with kebab-case
            try
            {
                // The lookbehind skips the first character, then a hyphen goes before every other
                // capital: "AllowsAuthenticatedScan" becomes "allows-authenticated-scan" and
                // "Ipv4Address" becomes "ipv4-address".
                var propName = Regex.Replace(p.Name, "(?<!^)([A-Z])", "-$1").ToLower();
                var propValue = new JProperty(propName, p.Value);

                props.Add(propValue);
            }
            catch
            {
                // If adding the renamed property throws, that one property is left out and the
                // loop carries on with the rest.
                Console.WriteLine("Unable to add Property to new AssetProperty JObject");
            }
        }

        return props;
    }
}
